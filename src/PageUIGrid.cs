/*
 * Places the visible children of this object, or of a list filled through AddChild when
 * useChildList is set, into pages of maxPerRow × maxPerCol cells, then records the page count and
 * total size. Horizontal layout places pages side by side, while Vertical keeps rows running
 * downward across pages. Children named "bg" and inactive children are skipped. A Reposition call
 * before Start only sets repositionNow, which Update consumes on a later frame, and
 * ExecuteInEditMode lets this run in the editor too.
 */
using UnityEngine;
using System.Collections.Generic;

[ExecuteInEditMode]
public class PageUIGrid : MonoBehaviour
{
    public enum Arrangement
    {
        Horizontal,
        Vertical,
    }

    public Arrangement arrangement = Arrangement.Horizontal;

    public int maxPerRow = 4;
    public int maxPerCol = 4;
    public float cellWidth = 200f;
    public float cellHeight = 200f;

    public bool repositionNow = false;
    public BoxCollider backGroundBoxCollider;

    private int _totalPage;
    public int totalPage { get { return _totalPage; } }

    private int _pageWidth;
    public int pageWidth { get { return _pageWidth; } }
    private int _pageHeight;
    public int pageHeight { get { return _pageHeight; } }

    private int _totalWidth;
    public int totalWidth { get { return _totalWidth; } }
    private int _totalHeight;
    public int totalHeight { get { return _totalHeight; } }


    private int _countPerPage;
    public int countPerPage { get { return _countPerPage; } }

    public bool useChildList = false;

    private List<Transform> childList = new List<Transform>();
    private float startX = 0;	
    private float startY = 0;	
	
    private bool mStarted = false;
	// Use this for initialization
	void Start ()
    {
        mStarted = true;
        Reposition();
	}
	
	// Update is called once per frame
	void Update ()
    {
	    if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
	}

    public void Reposition()
    {
        if (!mStarted)
        {
            repositionNow = true;
            return;
        }
        _countPerPage = maxPerRow * maxPerCol;
        // cellWidth and cellHeight are truncated before multiplying, so 200.7 × 4 gives 800.
        _pageWidth = (int)cellWidth * maxPerRow;
        _pageHeight = (int)cellHeight * maxPerCol;
        float x = 0;
        float y = 0;

        int allCount = 0;
        int itemIndex = 0;

        if (useChildList)
        {
            allCount = childList.Count;
        }
        else
        {
            allCount = gameObject.transform.childCount;
        }

        for (int i = 0; i < allCount; i++)
        {
            // The page and the position below both use itemIndex, which skips hidden children
            // and "bg".
            int curPage = itemIndex / _countPerPage;
            int pageStartX = maxPerRow * (int)cellWidth * curPage;  


            Transform child = null;
            if (useChildList)
            {
                child = childList[i];
            }
            else
            {
                child = gameObject.transform.GetChild(i);
            }
            if (child.name != "bg" && child.gameObject.activeInHierarchy)
            {

                if (arrangement == Arrangement.Horizontal)
                {
                    // With 4 × 4 cells of 200, item 18 is on page 1, so x = 800 + (18 % 4) × 200 =
                    // 1200 and y = ((18 % 16) / 4) × 200 = 0.
                    x = pageStartX + ((float)itemIndex % maxPerRow) * cellWidth;
                    y = ((itemIndex % _countPerPage) / maxPerRow) * cellHeight;
                }
                else
                {
                    // Rows run on across pages: item 18 gets x = 400 and y = (18 / 4) × 200 = 800.
                    x = ((float)itemIndex % maxPerRow) * cellWidth;
                    y = (itemIndex / maxPerRow) * cellHeight;
                }
               
                // y is subtracted so rows go downward from the start point, and the child's z is
                // kept.
                child.transform.localPosition = new Vector3(startX + x, startY - y, child.localPosition.z);
                itemIndex++;
            }
        }
        // Page count rounds up over placed items only: 17 items at 16 per page give 2 pages, and
        // none gives 0, which makes both totals 0.
        _totalPage = itemIndex / _countPerPage;
        if (itemIndex % _countPerPage > 0)
            _totalPage++;
        if (arrangement == Arrangement.Horizontal)
        {
            _totalWidth = _pageWidth * _totalPage;
            _totalHeight = _pageHeight;
        }
        else
        {
            _totalWidth = _pageWidth;
            _totalHeight = _pageHeight * _totalPage;
        }

        if (backGroundBoxCollider)
        {
            Vector3 size = backGroundBoxCollider.size;
            Vector3 center = backGroundBoxCollider.center;
            size.x = _totalWidth;
            size.y = _totalHeight;
            // Offsetting the center by half the size makes the collider span right and down from
            // the grid's origin, the same direction the items are laid out.
            center.x = size.x / 2;
            center.y = -size.y / 2;
            backGroundBoxCollider.size = size;
            backGroundBoxCollider.center = center;
        }
    }
    public void AddChild(Transform tran)
    {
        childList.Add(tran);
    }
    public void ChildListClear()
    {
        childList.Clear();
    }
    public int ListTotalPage()
    {
        _countPerPage = maxPerRow * maxPerCol;
        // Unlike Reposition, this counts every childList entry, including hidden ones or ones
        // named "bg".
        _totalPage = childList.Count / _countPerPage;
        if (childList.Count % _countPerPage > 0)
            _totalPage++;
        return _totalPage;
    }
    public int PageByIndex(int index)
    {
        _countPerPage = maxPerRow * maxPerCol;
        // Pages are zero-based: index 17 at 16 per page is page 1.
        int page = index / _countPerPage;
       
        return page;
    }
}

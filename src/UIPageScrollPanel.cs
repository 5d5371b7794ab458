using UnityEngine;

/// <summary>
/// 分页滚动面板: shows one page of a paged list at a time. The pages lie pageWidth apart from left
/// to right, page 0 first; showing a page moves the panel so that page sits at the origin.
/// forwardPage goes back one page and backwardPage on one, as the callers' arrows use them.
/// </summary>
public class UIPageScrollPanel : MonoBehaviour
{
	public float pageWidth = 600f;
	public int PageCount;
	public event System.Action<int> OnPageIndexChange;
	int page;

	public bool isFirstPage { get { return page <= 0; } }
	public bool isLastPage { get { return page >= PageCount - 1; } }

	public void ReSet() { SetPage(0); }
	public void forwardPage() { SetPage(page - 1); }
	public void backwardPage() { SetPage(page + 1); }

	public void SetPage(int index)
	{
		page = Mathf.Clamp(index, 0, Mathf.Max(PageCount - 1, 0));
		Vector3 p = transform.localPosition;
		transform.localPosition = new Vector3(-page * pageWidth, p.y, p.z);
		if (OnPageIndexChange != null)
			OnPageIndexChange(page);
	}
}

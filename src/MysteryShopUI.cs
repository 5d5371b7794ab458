/*
 * Shows the mystery-shop entries as ShopItem rows on a paged scroll panel, along with the player's
 * currency and two countdowns. Awake subscribes to MainPlayer events for amount changes, per-entry
 * loot updates and close requests, and OnDestroy removes the same four handlers. Each OnEnable
 * rebuilds the rows: entries flagged Mystery are sorted by Sort, existing rows are reused and new
 * ones cloned from the template, surplus rows are hidden, and the page count assumes nine per
 * page. Update rewrites the countdown labels whenever Global.TimeTick changes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

//神秘商店界面
class MysteryShopUI : MonoBehaviour
{
    public ShopItem shopItem;//元素prefab
	public BuyPropTip buyPropTip;
	public UILabel amountLabel;
    public UIPageScrollPanel pageScrollPanel;
    public UIButton leftMoveBtn;
    public UIButton rightMoveBtn;
    public GameObject shopList;//商品列表
    public UILabel nextRefreshTimeLabel;//下次刷新时间
    public UILabel closeTimeLabel;//刷新关闭时间

	private List< ShopItem> shopItems = new List<ShopItem>();
    private int _propCount;
    // Use this for initialization
    void Awake()
    {
		// The template row itself becomes row 0, so clones are only created from the second entry
		// on.
		shopItems.Add(shopItem);

        pageScrollPanel.OnPageIndexChange += OnPageIndexChange;
		MainPlayer.AmountChangedEvent += OnAmountChange;
		MainPlayer.OnLootStoreEvent += UpdateLootStore;
        MainPlayer.OnCloseMysteryshop += OnCloseMysteryShop;
		amountLabel.text = MainPlayer.Instance.amount.ToString();
    }

    void OnDestroy()
    {
        pageScrollPanel.OnPageIndexChange -= OnPageIndexChange;
        MainPlayer.AmountChangedEvent -= OnAmountChange;
        MainPlayer.OnLootStoreEvent -= UpdateLootStore;
        MainPlayer.OnCloseMysteryshop -= OnCloseMysteryShop;
    }

    public static void ShowUI()
    {
        WindowControl.ShowWindowWithCheckCoExistDelay(118, true, true, true);
    }

    public static void Initialize()
    {        
        // The check keeps repeated Initialize calls from subscribing ShowUI to the update event
        // more than once.
        if (!MainPlayer.hasOnUpdateMysteryShopEvent("ShowUI"))
            MainPlayer.OnUpdateMysteryshopEvent += ShowUI;
    }

    public void OnEnable()
    {
        UpdateList();
    }    

    public void Close()
    {
        gameObject.SetActive(false);
    }
	

    private void OnHandleRecharge()
    {
        //快速充值
        RechargeView.OpenRechargeView();
    }

	private void OnAmountChange()
	{
		amountLabel.text = MainPlayer.Instance.amount.ToString();
	}

    private void OnCloseMysteryShop()
    {
        Close();
    }

	private void UpdateLootStore(int storeId)
	{
		int count = shopItems.Count;
		for(int i=0;i<count;i++)
		{
			ShopItem item = shopItems[i];
			// Active rows form the front of the list after UpdateList, so the first inactive row
			// ends the search; the loop also stops at the first row whose storeId matches.
			if(item.gameObject.activeInHierarchy)
			{
				if(item.storeId == storeId)
				{
					item.updateInfo();
					break;
				}
			}
			else
			{
				break;
			}
		}
	}

	private void ShowMysteryShopTime()
	{
		nextRefreshTimeLabel.text = GetTimeFormat( MainPlayer.Instance.MysteryShopNextOpenLeftTime);
		closeTimeLabel.text = GetTimeFormat(MainPlayer.Instance.MysteryShopCloseLeftTime);
	}
    //将秒转成时分秒格式
    private string GetTimeFormat(uint seconds)
    {
        // Example: 3725 seconds gives h = 1, m = (3725 - 3600) / 60 = 2 and s = 5, returned as
        // "01:02:05"; hours above 99 print every digit, as in "100:00:00".
        uint h = seconds / 3600;
        uint hSeconds = h * 60 * 60;
        string hStr = h >= 10 ? h.ToString() : "0" + h.ToString();
        uint m = (seconds - hSeconds) / 60;
        string mStr = m >= 10 ? m.ToString() : "0" + m.ToString();
        uint s = seconds % 60;
        string sStr = s >= 10 ? s.ToString() : "0" + s.ToString();
        return hStr + ":" + mStr + ":" + sStr;

    }
    private ShopItem createItem()
    {
        GameObject newShopItem = Instantiate(shopItem.gameObject, shopList.transform.position, shopList.transform.rotation) as GameObject;
        newShopItem.transform.parent = shopList.transform;
        // Assigning parent keeps the clone's world scale, so the local scale is forced back to one
        // afterwards.
        newShopItem.transform.localScale = new Vector3(1, 1, 1);

        ShopItem itemInfo = newShopItem.GetComponent<ShopItem>();
        shopItems.Add(itemInfo);
        return itemInfo;
    }

    private void UpdateList()
    {
		if(MainPlayer.Instance == null)
			return ;
		
        int count = shopItems.Count;
        ShopItem item;
        Dictionary<int, StoreReference> StoreData = MainPlayer.Instance.mysteryShopData;
		
        List<StoreReference> list = new List<StoreReference>();
        foreach (StoreReference storeRef in StoreData.Values)
        {
            if (storeRef.Mystery == false)
                continue;
            else
                list.Add(storeRef);
        }
        _propCount = list.Count;
		// Sorts ascending by Sort through CompareStoreRef; List.Sort is not stable, so entries
		// with equal Sort values may appear in any order.
		list.Sort(CompareStoreRef);
		for(int i = 0; i < _propCount; i++)
		{
			StoreReference storeRef = list[i];
			if(i <count)
			{
				item = shopItems[i];
			}
			else
			{
				item = createItem();
			}
			item.storeReference = storeRef;
            item.gameObject.SetActive(true);
		}

        for (int i = _propCount; i < count; i++)
        {
            item = shopItems[i];
            item.gameObject.SetActive(false);
        }
		shopList.GetComponent<PropGrid>().repositionNow = true;
		// Nine rows per page, rounded up: 10 entries give 2 pages and 0 entries give 0.
		pageScrollPanel.PageCount = Mathf.CeilToInt(_propCount / 9f);
        pageScrollPanel.ReSet();
        hideArrow();
    }
	
	private int CompareStoreRef(StoreReference a,StoreReference b)
	{
		if(a.Sort < b.Sort)
			return -1;
		if(a.Sort == b.Sort)
			return 0;
		return 1;
	}
    public void LeftScroll()
    {
        pageScrollPanel.forwardPage();
        hideArrow();
    }
    public void RightScroll()
    {
        pageScrollPanel.backwardPage();

        hideArrow();
    }
    private void hideArrow()
    {
        // Each arrow is hidden on the matching end page, and both are hidden when there are no
        // entries, whatever the panel's page flags say.
        if (pageScrollPanel.isFirstPage)
        {
            leftMoveBtn.gameObject.SetActive(false);
        }
        else
        {
            leftMoveBtn.gameObject.SetActive(true);
        }
        if (pageScrollPanel.isLastPage)
        {
            rightMoveBtn.gameObject.SetActive(false);
        }
        else
        {
            rightMoveBtn.gameObject.SetActive(true);
        }
        if (_propCount == 0)
        {
            leftMoveBtn.gameObject.SetActive(false);
            rightMoveBtn.gameObject.SetActive(false);
        }
    }
    private void OnPageIndexChange(int curPageIndex)
    {
        hideArrow();
    }

    uint lastSecond =0;
    void Update()
    {
        // Comparing against the last seen tick rewrites the labels once per tick change instead of
        // every frame.
        if (lastSecond != Global.TimeTick)
        {
            UpdateTimeTip();
            lastSecond = Global.TimeTick;
        }
    }
    private void UpdateTimeTip()
    {
        ShowMysteryShopTime();
    }
}

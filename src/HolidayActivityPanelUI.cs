/*
 * Holiday activity window with one page per page button, each page showing a name, a time, a text,
 * up to four reward items and, for exchange pages, an action button. Data comes from
 * MainPlayer.Instance.holidayActivityPanelData; OpenHolidayActivityPanelUI opens the window only
 * when that data exists, and otherwise requests it and returns null. Each enable returns to the
 * first page, redraws with InitUI and starts async loads for any background texture not yet set.
 * Page buttons call OnPageChange, which stores pageIndex and redraws, and the reward and action
 * clicks read the same page.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

class HolidayActivityPanelUI : MonoBehaviour, IUIEntry
{
	public List<GameObject> PageBtns;
	public List<UILabel> PageLabels;
	public UILabel ContentLabel;
	public UILabel NameLabel;
	public UILabel TimeLabel;
	public GameObject ActionBtns;
	public List<UISprite> ItemIcon;
	public List<UISprite> ItemFrameIcon;
	public List<UILabel> ItemCountLabel;
	public List<GameObject> ItemObj;
	public UITexture GuiBg1;
	public UITexture GuiBg2;
	public UITexture GuiBg3;
	public GameObject RewardItemsObj;
	
	/// <summary>
	/// Set in OnDestroy so that texture callbacks finishing after destruction are ignored.
	/// </summary>
	bool Disposed = false;
	/// <summary>
	/// Index into holidayActivityPanelData; reset to 0 on every enable and checked against the
	/// array length wherever it is read.
	/// </summary>
	int pageIndex = 0;
	
	public int GetDefineID()
	{
		return 0;
	}
	
	public static GameObject OpenHolidayActivityPanelUI()
	{
		if(MainPlayer.Instance.holidayActivityPanelData == null)
		{
			// Without data a request is sent and no window opens, so the caller gets null.
			MainPlayer.Instance.RequestHlidayActivityContent();
			return null;
		}
		else
		{
			return WindowControl.ShowWindowWithCheckCoExist(154, true, true, true);
		}
	}
	
	void Awake()
	{
		Disposed = false;
	}
	
	void OnDestroy()
	{
		Disposed = true;
	}
	
	void OnEnable()
	{
		pageIndex = 0;
		InitUI();
		ShowBg();
	}
	
	void ShowBg()
	{
		// Only missing textures are loaded, so reopening the window does not load them again.
		if(GuiBg1.mainTexture == null)
		{
			XYSingleAssetLoader.AsyncLoad("res/gui/zuocediwen.tex",OnBg1Loaded,null,false);
		}
		if(GuiBg2.mainTexture == null)
		{
			XYSingleAssetLoader.AsyncLoad("res/gui/beijingtu.tex",OnBg2Loaded,null,false);
		}
		if(GuiBg3.mainTexture == null)
		{
			XYSingleAssetLoader.AsyncLoad("res/gui/huodongneirong.tex",OnBg3Loaded,null,false);
		}
	}
	
	void OnBg1Loaded(System.Object context,UnityEngine.Object res)
	{
		// Returns before touching the texture if the window was destroyed while the load was
		// running.
		if(Disposed)
			return;
		GuiBg1.mainTexture = res as Texture;
	}
	
	void OnBg2Loaded(System.Object context,UnityEngine.Object res)
	{
		if(Disposed)
			return;
		GuiBg2.mainTexture = res as Texture;
	}
	
	void OnBg3Loaded(System.Object context,UnityEngine.Object res)
	{
		if(Disposed)
			return;
		GuiBg3.mainTexture = res as Texture;
	}
	
	void InitUI()
	{
		// Without data nothing is redrawn, so the labels keep their previous content.
		if(MainPlayer.Instance.holidayActivityPanelData == null)
			return;
		// One button is shown per data entry up to the number of buttons; extra buttons are hidden
		// and extra entries get no button. Example: 3 entries and 5 buttons show buttons 0 to 2
		// and hide 3 and 4.
		for(int i = 0;i < PageBtns.Count;i++)
		{
			if(i < MainPlayer.Instance.holidayActivityPanelData.Length)
			{
				if(!PageBtns[i].activeSelf)
					PageBtns[i].SetActive(true);
				PageLabels[i].text = MainPlayer.Instance.holidayActivityPanelData[i].name;
			}
			else
			{
				if(PageBtns[i].activeSelf)
					PageBtns[i].SetActive(false);
			}
		}
		// An index past the end of the data leaves the page content as it was.
		if(pageIndex >= MainPlayer.Instance.holidayActivityPanelData.Length)
			return;
		ContentLabel.text = MainPlayer.Instance.holidayActivityPanelData[pageIndex].content;
		NameLabel.text = MainPlayer.Instance.holidayActivityPanelData[pageIndex].name;
		TimeLabel.text = MainPlayer.Instance.holidayActivityPanelData[pageIndex].time;
		
		// The whole reward area is hidden only when all four item ids are zero or less.
		if(MainPlayer.Instance.holidayActivityPanelData[pageIndex].item1 <= 0 &&
		   MainPlayer.Instance.holidayActivityPanelData[pageIndex].item2 <= 0 &&
		   MainPlayer.Instance.holidayActivityPanelData[pageIndex].item3 <= 0 &&
		   MainPlayer.Instance.holidayActivityPanelData[pageIndex].item4 <= 0)
		{
			if(RewardItemsObj.activeSelf)
				RewardItemsObj.SetActive(false);
		}
		else
		{
			if(!RewardItemsObj.activeSelf)
				RewardItemsObj.SetActive(true);
		}
		// Each slot is drawn from its own item id and count; ShowRewardItem hides a slot whose
		// reference lookup returns null.
		ItemReference itemRef = Global.item_mgr.GetReference(MainPlayer.Instance.holidayActivityPanelData[pageIndex].item1);
		ShowRewardItem(itemRef,MainPlayer.Instance.holidayActivityPanelData[pageIndex].count1,ItemIcon[0],ItemFrameIcon[0],ItemCountLabel[0],ItemObj[0]);
		itemRef = Global.item_mgr.GetReference(MainPlayer.Instance.holidayActivityPanelData[pageIndex].item2);
		ShowRewardItem(itemRef,MainPlayer.Instance.holidayActivityPanelData[pageIndex].count2,ItemIcon[1],ItemFrameIcon[1],ItemCountLabel[1],ItemObj[1]);
		itemRef = Global.item_mgr.GetReference(MainPlayer.Instance.holidayActivityPanelData[pageIndex].item3);
		ShowRewardItem(itemRef,MainPlayer.Instance.holidayActivityPanelData[pageIndex].count3,ItemIcon[2],ItemFrameIcon[2],ItemCountLabel[2],ItemObj[2]);
		itemRef = Global.item_mgr.GetReference(MainPlayer.Instance.holidayActivityPanelData[pageIndex].item4);
		ShowRewardItem(itemRef,MainPlayer.Instance.holidayActivityPanelData[pageIndex].count4,ItemIcon[3],ItemFrameIcon[3],ItemCountLabel[3],ItemObj[3]);
		
		
		// Instruction pages hide the action buttons and exchange pages show them; any other type
		// leaves them as they were.
		switch(MainPlayer.Instance.holidayActivityPanelData[pageIndex].ActivityType)
		{
		case HolidayActivityPanelType.Instructions:
			if(ActionBtns.activeSelf)
				ActionBtns.SetActive(false);
			break;
		case HolidayActivityPanelType.TimeLimitExchangeItem:
			if(!ActionBtns.activeSelf)
				ActionBtns.SetActive(true);
			break;
		}
	}
	
	void ShowRewardItem(ItemReference itemRef,int itemCount,UISprite icon,UISprite frameIcon,UILabel countLabel,GameObject itemObj)
	{
		if(itemRef == null)
		{
			if(itemObj.activeSelf)
				itemObj.SetActive(false);
		}
		else
		{
			if(!itemObj.activeSelf)
			   itemObj.SetActive(true);
			icon.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(itemRef.IconFile));
			icon.spriteName = UIManager.GetUISprintname(itemRef.IconFile);
			int ItemQualityLevel = itemRef.Quality;
			// A negative quality is clamped to 0 before the frame color is chosen.
			if(ItemQualityLevel < 0)
			{
				ItemQualityLevel = 0;
			}
			frameIcon.color = ItemReference.GetColorByQuality(ItemQualityLevel);
			// A count of zero or less shows no text.
			countLabel.text = (itemCount > 0) ? GlobalFun.CountFormat(itemCount) : string.Empty;
		}
	}
		
	void OnActionBtnClick1()
	{
		// pageIndex is not range-checked when it is set, so each click handler checks it against
		// the data first.
		if(pageIndex >= MainPlayer.Instance.holidayActivityPanelData.Length)
			return;
		switch(MainPlayer.Instance.holidayActivityPanelData[pageIndex].ActivityType)
		{
		case HolidayActivityPanelType.Instructions:
			break;
		case HolidayActivityPanelType.TimeLimitExchangeItem:
			// An exchange page opens the limited-time exchange only when activity reference 62
			// exists and reports itself open; otherwise a closed-activity prompt is shown.
			ActivityReference reference = Global.activity_mgr.GetReference(62);
			if(reference != null && reference.CheckOpen())
				LimitTimeExchangeItem.OpenLimitTimeExchangeItem();
			else
				GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.ACTIVITY_IS_CLOSED),false,0,40,1.5f);
			break;
		}
		
	}
	
	/// <summary>
	/// OnActivity1 to OnActivity5 map the page buttons to indexes 0 to 4.
	/// </summary>
	void OnActivity1()
	{
		OnPageChange(0);
	}
	
	void OnActivity2()
	{
		OnPageChange(1);
	}
	
	void OnActivity3()
	{
		OnPageChange(2);
	}
	
	void OnActivity4()
	{
		OnPageChange(3);
	}
	
	void OnActivity5()
	{
		OnPageChange(4);
	}
	
	void OnPageChange(int index)
	{
		pageIndex = index;
		// Redraws right away; InitUI skips the page content when the new index is past the data.
		InitUI();
	}
	
	void OnCloseBtnClick()
	{
		gameObject.SetActive(false);
	}
	
	void ShowRewardTip(int itemId,int itemCount)
	{
		// An item id of zero or less marks an empty slot and shows no tip.
		if(itemId <= 0)
			return;
		ClientItem item = ClientItem.Create(itemId,itemCount);
		ActivitysUI.ShowItemTips(item);
	}
	
	void OnRewardIconClick1()
	{
		if(pageIndex >= MainPlayer.Instance.holidayActivityPanelData.Length)
			return;
		// Each reward icon click shows the tip for its own slot on the current page.
		ShowRewardTip(MainPlayer.Instance.holidayActivityPanelData[pageIndex].item1,MainPlayer.Instance.holidayActivityPanelData[pageIndex].count1);
	}
	
	void OnRewardIconClick2()
	{
		if(pageIndex >= MainPlayer.Instance.holidayActivityPanelData.Length)
			return;
		ShowRewardTip(MainPlayer.Instance.holidayActivityPanelData[pageIndex].item2,MainPlayer.Instance.holidayActivityPanelData[pageIndex].count2);
	}
	
	void OnRewardIconClick3()
	{
		if(pageIndex >= MainPlayer.Instance.holidayActivityPanelData.Length)
			return;
		ShowRewardTip(MainPlayer.Instance.holidayActivityPanelData[pageIndex].item3,MainPlayer.Instance.holidayActivityPanelData[pageIndex].count3);
	}
	
	void OnRewardIconClick4()
	{
		if(pageIndex >= MainPlayer.Instance.holidayActivityPanelData.Length)
			return;
		ShowRewardTip(MainPlayer.Instance.holidayActivityPanelData[pageIndex].item4,MainPlayer.Instance.holidayActivityPanelData[pageIndex].count4);
	}
}

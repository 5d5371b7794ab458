/*
 * Fills an item tooltip either from a bare ItemReference, as in chat, or from a bag ClientItem
 * with its slot index. It then sets which action buttons show for the context the caller names.
 * The button handlers act on the cached bag item and slot: using it, posting it to chat, or
 * closing the tip and opening the compound, equipment compose or soul window. Handlers that read
 * clientItem_ need the ClientItem overload to have run first.
 */
using UnityEngine;
using Client;

public class ItemTipUI : MonoBehaviour {
 
    //UI控件	
    public UILabel Name;
    public UILabel Bind;
    public UILabel Type;
	public UILabel NeedLevel;
    public UILabel Func;
    public UILabel Price;
    public GameObject PriceContainer;
	public UIDraggablePanel dragPanel;
	public UILabel Count;
    public UISprite Icon;
    public UISprite FrameIcon;
	//缓存数据
    private ClientItem clientItem_ = null;

    /// <summary>
    /// Bag slot index for BagUseItem and for the chat and rename-card handlers; it is -1 until a
    /// bag item is shown.
    /// </summary>
    private int CurItemIndex_ = -1;
	
	
	
	public GameObject FuncBtns;
	public GameObject UseBtn;
	public GameObject CompoundBtn;
	

	public GameObject BagComoundBtn;
	public UILabel	  BagCompoundBtnLabel;
	public GameObject BagExchangeBtn;
	
	/// <summary>
	///通过ItemReference初始化Tip
	/// </summary>
	public void UpdateItemInfo(ItemReference itemRef, string useType = "UseInChat")
	{
 		Name.text = itemRef.Name;
 		Bind.text = string.Empty;
 		Type.text = ItemKindDisplay.GetItemKind3Name(itemRef.IK3);
		NeedLevel.text = string.Empty;
 		Price.text = string.Empty + itemRef.SellPrice; 
 		Func.text = itemRef.Comment;
		Count.text = string.Empty;
 		Icon.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(itemRef.IconFile));
 		Icon.spriteName = UIManager.GetUISprintname(itemRef.IconFile);
        // Negative qualities are treated as 0 before the frame and name colour are looked up.
        int quality = itemRef.Quality;
        if (quality < 0)
        {
            quality = 0;
        }
		FrameIcon.color = ItemReference.GetColorByQuality(quality);
        Name.color = ItemReference.GetColorByQuality(quality);
		
        // The Use button follows CanUse here; SetUseType may still hide it afterwards in bag
        // contexts.
        if (!itemRef.CanUse)
        {
            if (UseBtn.activeSelf)
            {
                UseBtn.SetActive(false);
            }
        }
        else if (!UseBtn.activeSelf)
        {
            UseBtn.SetActive(true);
        }
		
		// The default UseInChat context never reads clientItem_, which this overload leaves
		// unchanged from any earlier bag item.
		SetUseType(useType);
		
		int lineCount = GlobalFun.stringLineBreakCount(Func.text);
		Vector3 PriceContainerPos;
		PriceContainerPos = new Vector3();
		PriceContainerPos.x = PriceContainer.transform.localPosition.x;
		PriceContainerPos.z = PriceContainer.transform.localPosition.z;
		// The price block moves down 20 units per unit of the description's relative height; e.g.
		// a height of 3 puts it at -161 - 60 = -221.
		PriceContainerPos.y = -161.0f-(Func.relativeSize.y*20);
		PriceContainer.transform.localPosition = PriceContainerPos;
		
		// On each update the scroll panel is reset, put back at the origin and given a fixed clip
		// rectangle.
		if(dragPanel.panel)
		{
		    dragPanel.ResetPos();
		    dragPanel.transform.localPosition = new Vector3(0, 0, 0);
		    dragPanel.panel.clipRange = new Vector4(250,(-145.9f), 500, 284);
		}
	}
	
	/// <summary>
	///通过ClientItem初始化Tip
	/// </summary>
	public void UpdateItemInfo(ClientItem itemInfo, int index ,string useType = "UseInBag")
	{
		// Caches the item and its slot so the button handlers can act on them later.
		CurItemIndex_ = index;
		clientItem_ =itemInfo;
 		Name.text = itemInfo.reference.Name;
 		Bind.text = itemInfo.IsBinded() ? ErrorCodes.GetText(ErrorCodes.EQUIP_BINDED) : ErrorCodes.GetText(ErrorCodes.EQUIP_NOT_BIND);
 		Type.text = ItemKindDisplay.GetItemKind3Name(itemInfo.reference.IK3);
		NeedLevel.text = ItemReference.GetColorStrByQulity (itemInfo.quality) +ItemReference.GetColorDisplayByQuality (itemInfo.quality)+"[-]";
 		Price.text = string.Empty + itemInfo.reference.SellPrice; 
 		Func.text = itemInfo.reference.Comment;
		// A count of zero or below leaves the count label empty.
		Count.text = itemInfo.count <= 0 ? string.Empty : GlobalFun.CountFormat(itemInfo.count);
 		Icon.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(itemInfo.reference.IconFile));
 		Icon.spriteName = UIManager.GetUISprintname(itemInfo.reference.IconFile);
        int quality = itemInfo.reference.Quality;
        if (quality < 0)
        {
            quality = 0;
        }
		FrameIcon.color = ItemReference.GetColorByQuality(quality);
        Name.color = ItemReference.GetColorByQuality(quality);
        if (!itemInfo.reference.CanUse)
        {
            if (UseBtn.activeSelf)
            {
                UseBtn.SetActive(false);
            }
        }
        else if (!UseBtn.activeSelf)
        {
            UseBtn.SetActive(true);
        }
		
		SetUseType(useType);
		
		int lineCount = GlobalFun.stringLineBreakCount(Func.text);
		Vector3 PriceContainerPos;
		PriceContainerPos = new Vector3();
		PriceContainerPos.x = PriceContainer.transform.localPosition.x;
		PriceContainerPos.z = PriceContainer.transform.localPosition.z;
		PriceContainerPos.y = -161.0f-(Func.relativeSize.y*20);
		PriceContainer.transform.localPosition = PriceContainerPos;
		
		if(dragPanel.panel)
		{
		    dragPanel.ResetPos();
		    dragPanel.transform.localPosition = new Vector3(0, 0, 0);
		    dragPanel.panel.clipRange = new Vector4(250,(-145.9f), 500, 284);
		}
	}
	
	
	void OnCloseBtnClick()
	{
		TipControl tip = gameObject.GetComponent<TipControl>();
		tip.Close();
	}
	
	void OnUseItemBtnClick()
	{
		// The horn item used by trumpet chat opens the trumpet window instead of being consumed
		// here.
		if(clientItem_.refid == Global.config.horn_config.cost_item_id)
		{
			InterTrumpetUI.OpenInterTrumpetUI();
			return;
		}
		// The use is requested first and its result shown. Rename cards then open their own view
		// whatever that result was, and return before the novice-guide step.
		int errorCode = MainPlayer.Instance.BagUseItem(CurItemIndex_);
		GameMessgeUI.ShowItemUseFailPrompt(errorCode,clientItem_);
 		if(clientItem_.reference.IK3 == ItemKind3.RenameCard)      // 改名卡
		{	
			PlayerRenameCardView.OpenMainPlayerRenameCardView();
			if (PlayerRenameCardView.instance != null )
			{
				PlayerRenameCardView.instance.GetItemInfo(clientItem_,CurItemIndex_);
			}
			return;
		}
		else if(clientItem_.reference.IK3 == ItemKind3.GroupRenameCard)    //公会改名卡
		{
			GroupRenameCardView.OpenGroupRenameCardView();
			if (GroupRenameCardView.instance != null )
			{
				GroupRenameCardView.instance.GetItemInfo(clientItem_,CurItemIndex_);
			}
			return;
		}
		else if (errorCode == ErrorCodes.NONE)
		{
			TipControl tip = gameObject.GetComponent<TipControl>();
			tip.Close();
		}
		// During the novice-guide use-item step, the player window and the tip are both closed and
		// the guide action is reset, whether or not the use succeeded.
		if(NoviceGuideUI.IsDoNoviceGuideAction((int)NoviceGuideUI.NoviceAction.NA_UseBagItem))
		{
			if(MainPlayerUI.instance_)
			{
				MainPlayerUI.instance_.Close();
			}
			TipControl tip = gameObject.GetComponent<TipControl>();
			tip.Close();
			
			NoviceGuideUI.SetNoviceAction(NoviceGuideUI.Novice_Action_None);
		}
	}
	
	/// <summary>
	/// The Use button keeps what the item's CanUse set; the other buttons are reset to their
	/// defaults, then each display context turns on or hides its own actions. In the bag, later
	/// checks can override earlier ones.
	/// </summary>
	void SetUseType(string type)
	{
		if(CompoundBtn.activeSelf)
			CompoundBtn.SetActive(false);
		BagComoundBtn.SetActive(false);
		BagExchangeBtn.SetActive (false);
		if(type == "UseInBag")
		{
			if(!FuncBtns.activeSelf)
				FuncBtns.SetActive(true);
			// For materials, compounding takes precedence over decompounding, and the chosen tab
			// is stored for CompoundUI to open on later.
			if(clientItem_.reference.IK2 == ItemKind2.Material)  // 材料
			{
				if(MainPlayer.Instance.CanCompound(clientItem_))
				{
					BagCompoundBtnLabel.text = ErrorCodes.GetText(ErrorCodes.COMPOUND_COMPOUND_LABEL_TEXT);
					BagComoundBtn.SetActive(true);
					UseBtn.SetActive(false);
					CompoundUI.defaultTab = "compound";
				}
				else if(MainPlayer.Instance.CanDeCompound(clientItem_))
				{

					BagCompoundBtnLabel.text = ErrorCodes.GetText(ErrorCodes.COMPOUND_DECOMPOUND_LABEL_TEXT);
					BagComoundBtn.SetActive(true);
					UseBtn.SetActive(false);
					CompoundUI.defaultTab = "decompound";
				}
			}
			
			// Equipment-compose items get the same button with the compound label;
			// OnBagCompoundClick routes them to EquipComposeUI.
			if(clientItem_.reference.IK3 == ItemKind3.EQUIP_COMPOSE)
			{
				BagCompoundBtnLabel.text = ErrorCodes.GetText(ErrorCodes.COMPOUND_COMPOUND_LABEL_TEXT);
				BagComoundBtn.SetActive(true);
				UseBtn.SetActive(false);
			}
			
			// Soul items show the exchange button and hide the function button group.
			if(clientItem_.reference.IK3 == ItemKind3.SOUL)
			{
				BagExchangeBtn.SetActive (true );
				FuncBtns.SetActive(false);	
			}
		}
		else if(type == "UseInChat")
		{
			if(FuncBtns.activeSelf)
				FuncBtns.SetActive(false);
		}

 		else if(type == "Compound")
		{
			CompoundBtn.SetActive(false);
			if(FuncBtns.activeSelf)
				FuncBtns.SetActive(false);
		}
		else if(type =="UseInQuickSell")
		{
			if(FuncBtns.activeSelf)
				FuncBtns.SetActive(false);
		}
		else if(type =="UseInStoreHouse")
		{
			if(FuncBtns.activeSelf)
				FuncBtns.SetActive(false);
		}
	}
	
	void OnDisplayItem()
	{
		// Only a bag item can be posted to chat; the tip closes either way.
		if(clientItem_ != null)
		{
			ChatUI.DisplayItemInChat(clientItem_, "b",CurItemIndex_);
		}
		TipControl tip = gameObject.GetComponent<TipControl>();
		tip.Close();
	}

	void OnCompoundBtClick()
	{
		// Hands the whole stack count to the compound window.
		CompoundUI.SetItemToCompound(clientItem_, clientItem_.count);
		OnCloseBtnClick();
	}
	void OnBagCompoundClick()
	{
		// The tip is closed before the next window opens.
		OnCloseBtnClick();
	
		if(clientItem_.reference.IK2 == ItemKind2.Material)
		{
			CompoundUI.OpenWnd();
		}
		
		if(clientItem_.reference.IK3 == ItemKind3.EQUIP_COMPOSE)
		{
			EquipComposeUI.OpenEquipComposeUI();
		}
	}
	

	void OnBagExchangeBtnClick()
	{
		OnCloseBtnClick();
		// The soul menu is set before opening so the soul window starts on its preview page.
		SoulUI.sm = SoulUI.SoulMenu.SoulPreview;
		SoulUI.OpenSoulUI();
	}
}

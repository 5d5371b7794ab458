/*
 * Drives the equipment enhancement window: it gathers the player's worn and bagged equipment into
 * a sorted, paged list of reusable cells, lets the player pick one item and one of four tabs, and
 * passes the selected item to that tab's child panel. Static entry methods check whether the
 * window may open and may preset the static defaultTab, which OnEnable applies and OnDisable
 * resets. While enabled it listens to player item events. A change to the selected item refreshes
 * the active panel and, when auto is set, starts that panel's next automatic step. StopAutoUp must
 * run before currentTab changes so the old tab's loop is stopped.
 */
#region namespace
using UnityEngine;
using System;
using System.Collections.Generic;
using Games.GlobeDefine;
using JaldeLio;
using JaldeLio.Table;
#endregion

public class EquipEnchanceMainUI : MonoBehaviour
{
    #region singleton object

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so it is non-null only while the window object
    /// exists, whether or not it is active.
    /// </summary>
    public static EquipEnchanceMainUI instance_ = null;

    #endregion

    #region property

    public Camera uiCamera = null;
    public UIPageScrollPanel scrollPanel = null;

    public EnchanceLeveUpUI enchanceLevelUpUI = null;
    public QualityLevelUpUI qualityLevelUpUI = null;
    public RandomPropertyUI randomPropertyUI = null;
    public ComposeEquipUI composeEquipUI = null;
    public RandomPropertySelectUI randomPropertySelectUI = null;

    public GameObject itemEffect = null;
    public EnchanceItemEffect itemConverEffect;
    public EnchanceItemEffect itemConverEffectTop;

    public UILabel promptLabel = null;
    public UILabel propertyTipLabel = null;

    public GameObject QualityBtn;
    public GameObject ComposeBtn;
    public GameObject RandomBtn;

    public const string TAB_EQUIP_LEVELUP = "EquipLevelUp";
    public const string TAB_COMPOSE_EQUIP = "ComposeEquip";
    public const string TAB_QUALITY_LEVELUP = "QualityLevelUp";
    public const string TAB_RANDOM_EQUIP = "RandomEquip";

    /// <summary>
    /// Holds one of the four TAB_ constants once OnEnable has run; StopAutoUp, BagEquipMark and the
    /// refresh methods switch on it.
    /// </summary>
    public string currentTab = string.Empty;

    public EnchanceItem itemTemplate = null;
    public PageUIGrid pageUIGrid = null;

    private bool mAwaked = false;

	public TabButtonGroup tabButtonGroup = null;

    /// <summary>
    /// Rebuilt by InitItemInfos; entry i is shown by itemList[i], so the two lists share indices.
    /// </summary>
    List<ClientItemWithIndex> ItemInfos_ = new List<ClientItemWithIndex>();
    /// <summary>
    /// Pool of cells that is never shrunk: cells beyond the current item count are hidden and
    /// reused on the next rebuild.
    /// </summary>
    public List<EnchanceItem> itemList = new List<EnchanceItem>();

    /// <summary>
    /// While true, Update spins itemEffect each frame; PlayerItemEffect sets it and OnEffFinished
    /// clears it.
    /// </summary>
    bool driveItemEff;

    /// <summary>
    /// Scratch vector shared by PlayerItemEffect and ItemEffectRotation for reading and writing
    /// eulerAngles.
    /// </summary>
    Vector3 rVec;
    /// <summary>
    /// Static, so a caller such as OpenComposeEquipUI can choose the starting tab before the window
    /// is shown; OnDisable puts it back to the level-up tab.
    /// </summary>
    public static string defaultTab = TAB_EQUIP_LEVELUP;
    #endregion

    #region auto property
    /// <summary>
    /// Read to decide whether an item-change event or a random result continues an automatic run;
    /// StopAutoUp clears it.
    /// </summary>
    public bool auto { get; set; }
    #endregion

    #region Window Functions

    /// <summary>
    /// Returns null after showing an error prompt when the feature is not yet open or the player
    /// has no equipment at all; otherwise returns the object from
    /// WindowControl.ShowWindowWithCheckCoExist.
    /// </summary>
    public static GameObject OpenEquipEnchance()
    {
        if (!FuncOpenDefine.IsOpen(100))
        {
            var  openQuestRef = FuncOpenDefine.GetOpenQuest(100);
            string prompError = string.Empty;
            // When an unlocking quest is known, the prompt names it; otherwise a generic not-open
            // text is shown.
            if (openQuestRef != null)
            {
                prompError = string.Format(ErrorCodes.GetText(ErrorCodes.SYSTEM_OPEN_BY_QUEST), openQuestRef.Name,ErrorCodes.GetText(ErrorCodes.ITEM_EQUIP_TIP));
            }
            else
            {
                prompError = ErrorCodes.GetText(ErrorCodes.FUNC_NOT_OPEN);
            }
            GameMessgeUI.ShowPrompt(prompError, false, SystemFontColor.ERROR_COLOR_ID, ConstDefineGM2.MIDDLE_FONT_SIZE, 1.5f);
            return null;
        }
        if (MainPlayer.Instance.HasEquipBodyOrBag() == false)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.EQUIP_NO_EQUIP), false, SystemFontColor.ERROR_COLOR_ID, ConstDefineGM2.MIDDLE_FONT_SIZE, 1.5f);
            return null;
        }
        return WindowControl.ShowWindowWithCheckCoExist(WindowID.WND_EQUIPENCHANCEMAIN, true, true,true);
    }

    public static EquipEnchanceMainUI GetInstance()
    {
        return instance_;
    }

    /// <summary>
    /// Awake sets mAwaked before Unity's first OnEnable, so each enable, the first one included,
    /// also rebuilds the list in OnEnable.
    /// </summary>
    void Awake()
    {
        mAwaked = true;
        instance_ = this;

        InitItemList(true);

		tabButtonGroup.selectedTabName = defaultTab;
    }

    /// <summary>
    /// Applies defaultTab, rebuilds the list, subscribes the four player events that OnDisable
    /// removes, and arms a novice-guide arrow on each tab button whose guide step is active.
    /// </summary>
    void OnEnable()
    {
        ShowRandomPropertyTip(false);
        currentTab = defaultTab;
        if (mAwaked)
        {
            InitItemList(true);
            tabButtonGroup.selectedTabName = defaultTab;
        }

        MainPlayer.ItemEffectEvent += Prompt;
        MainPlayer.EquipPropertyChanged += OnEquipItemChange;
        MainPlayer.BagItemChanged += OnBagItemChange;
        MainPlayer.OnEquipConvertEvent += OnEquipConvert;

        if (NoviceGuideUI.IsDoNoviceGuideAction(NoviceGuideUI.Novice_Action_OpenEnchUI))
        {
            NoviceGuideUI.SetGuideUI_static(this.uiCamera.camera, QualityBtn, "OnClick", QualityBtn, NoviceGuideUI.ArrowDir.UP,false,ErrorCodes.GetText(ErrorCodes.OpenEquipForgeStr),true);
        }

        if (NoviceGuideUI.IsDoNoviceGuideAction(NoviceGuideUI.Novice_Action_OpenEquipCompUI))
        {
            NoviceGuideUI.SetGuideUI_static(this.uiCamera.camera, ComposeBtn, "OnClick", ComposeBtn, NoviceGuideUI.ArrowDir.UP,false,ErrorCodes.GetText(ErrorCodes.ClickEquipCombineStr),true);
        }

        if (NoviceGuideUI.IsDoNoviceGuideAction(NoviceGuideUI.Novice_Action_OpenEquipRandomAttrUI))
        {
            NoviceGuideUI.SetGuideUI_static(this.uiCamera.camera, RandomBtn, "OnClick", RandomBtn, NoviceGuideUI.ArrowDir.UP, false, ErrorCodes.GetText(ErrorCodes.ClickEquipRandomstr), true);
        }
    }

    /// <summary>
    /// Stops any automatic run for the current tab, unsubscribes the events, ends any of the listed
    /// novice-guide steps that is still pending, and resets defaultTab for the next opening.
    /// </summary>
    void OnDisable()
    {
        StopAutoUp();
        MainPlayer.EquipPropertyChanged -= OnEquipItemChange;
        MainPlayer.BagItemChanged -= OnBagItemChange;
        MainPlayer.ItemEffectEvent -= Prompt;
        MainPlayer.OnEquipConvertEvent -= OnEquipConvert;
        if (NoviceGuideUI.IsDoNoviceGuideAction(NoviceGuideUI.Novice_Action_OpenEquipCompUI) ||
            NoviceGuideUI.IsDoNoviceGuideAction(NoviceGuideUI.Novice_Action_OpenEnchUI) ||
            NoviceGuideUI.IsDoNoviceGuideAction(NoviceGuideUI.Novice_Action_OpenEquipRandomAttrUI) ||
            NoviceGuideUI.IsDoNoviceGuideAction(NoviceGuideUI.Novice_Action_OpenBagAfterWearEquip))
        {
            NoviceGuideUI.SetNoviceAction(NoviceGuideUI.Novice_Action_None);
        }
        defaultTab = TAB_EQUIP_LEVELUP;
    }

    void OnDestroy()
    {
        instance_ = null;
    }

    void Update()
    {
        if (driveItemEff)
        {
            ItemEffectRotation();
        }
    }

	/// <summary>
	/// The first button closes the window; the second restarts the one-key random property run that
	/// OnCloseBtnClick stopped.
	/// </summary>
	void OnExitOneKeyRanomAttrCB(CommonMsgBoxUI.CommonMsg om)
	{
        if (om.ct_ == CommonMsgBoxUI.ClickType.First)
        {
            gameObject.SetActive(false);
        }
        if (om.ct_ == CommonMsgBoxUI.ClickType.Second)
        {
            randomPropertyUI.StartOneKeyProperty();
        }
	}

    void OnCloseBtnClick()
    {
		// Closing during an automatic random property run pauses it and asks first; the window
		// closes only through OnExitOneKeyRanomAttrCB.
		if(auto && currentTab == TAB_RANDOM_EQUIP)
		{
            randomPropertyUI.StopOneKeyProperty();
            randomPropertyUI.ShowStopOneKeyRandomPrompt(OnExitOneKeyRanomAttrCB, ErrorCodes.GetText(ErrorCodes.EXIT_ONEKEY_EQUIP_PROPERTY_DESC));
		}
		else
		{
        	gameObject.SetActive(false);
		}
    }

    /// <summary>
    /// Vetoes a tab change by setting checkBox.Cancel. Compose and quality tabs need their
    /// unlocking quest completed at least once, and no lock applies when no such quest is defined;
    /// the random tab needs the player level to be at least GlobeVar.RANDOM_PROPERTY_NEED_LEVEL.
    /// </summary>
    void OnBeforeSelectedCheckBox(UITabCheckbox checkBox)
    {
        switch (checkBox.tabName)
        {
            case TAB_EQUIP_LEVELUP:
                break;
            case TAB_COMPOSE_EQUIP:
                QuestReference composeOpenQuest = FuncOpenDefine.GetOpenQuest(102);
                if(composeOpenQuest!=null)
                {
                    var completeCount = MainPlayer.Instance.GetQuestCompleteCount(composeOpenQuest);
                    if (completeCount <= 0)
                    {
                        GameMessgeUI.ShowPrompt(string.Format(ErrorCodes.GetText(ErrorCodes.EEUIP_COMBINE_QUEST_PROMPT),composeOpenQuest.Name), false, SystemFontColor.ERROR_COLOR_ID, ConstDefineGM2.MIDDLE_FONT_SIZE, 1.5f);
                        checkBox.Cancel = true; 
                    }
                }
                break;
            case TAB_QUALITY_LEVELUP:
                QuestReference qualityOpenQuest = FuncOpenDefine.GetOpenQuest(101);
                if (qualityOpenQuest != null)
                {
                    var completeCount = MainPlayer.Instance.GetQuestCompleteCount(qualityOpenQuest);
                    if (completeCount <= 0)
                    {
                        GameMessgeUI.ShowPrompt(string.Format(ErrorCodes.GetText(ErrorCodes.QUALITY_LEVEL_QUEST_PROMPT), qualityOpenQuest.Name), false, SystemFontColor.ERROR_COLOR_ID, ConstDefineGM2.MIDDLE_FONT_SIZE, 1.5f);
                        checkBox.Cancel = true;  
                    }  
                } 
                break;
            case TAB_RANDOM_EQUIP:
                if (MainPlayer.Instance.Level < GlobeVar.RANDOM_PROPERTY_NEED_LEVEL)
                {
                    GameMessgeUI.ShowPrompt(string.Format(ErrorCodes.GetText(ErrorCodes.RANDOM_EQUIP_PROMPT), GlobeVar.RANDOM_PROPERTY_NEED_LEVEL), false, SystemFontColor.ERROR_COLOR_ID, ConstDefineGM2.MIDDLE_FONT_SIZE, 1.5f);
                    checkBox.Cancel = true;
                }
                break;
        }
    }

    void OnAfterSelectedCheckBox(UITabCheckbox checkBox)
    {
        // Runs while currentTab still names the old tab, so the old tab's automatic run is the one
        // that gets stopped.
        StopAutoUp();
        currentTab = checkBox.tabName;
        switch (currentTab)
        {
            case TAB_EQUIP_LEVELUP:
                break;
            case TAB_COMPOSE_EQUIP:
                break;
            case TAB_QUALITY_LEVELUP:
                break;
            case TAB_RANDOM_EQUIP:
                break;
        }
        // Arrow marks depend on the tab, so they are recomputed for the new one.
        BagEquipMark();
    }

    /// <summary>
    /// Comparison for List.Sort: a larger bagType comes first, so items are grouped by bag, and
    /// within a bag a lower rank from bagSortOrder[IK3] comes first. For example IK3 3 has rank 1
    /// and IK3 0 has rank 10, so an IK3 3 item comes before an IK3 0 item in the same bag.
    /// </summary>
    public int OnBagComparison(ClientItemWithIndex itemA, ClientItemWithIndex itemB)
    {
        int[] bagSortOrder = new int[]{
            10,
            3,
            5,
            1,
            7,
            9,
            4,
            8,
            6,
            2,
        };

        if (itemA.bagType > itemB.bagType)
        {
            return -1;
        }
        else if(itemA.bagType < itemB.bagType)
        {
            return 1;
        }
        else
        {
            // An IK3 outside the order table (valid IK3 values are 0 to 9) sorts after every
            // in-range one; two out-of-range items are equal.
            bool outB = itemB.itemInfo.reference.IK3 < 0 || itemB.itemInfo.reference.IK3 >= bagSortOrder.Length;
            if (itemA.itemInfo.reference.IK3 < 0 || itemA.itemInfo.reference.IK3 >= bagSortOrder.Length)
            {
                return outB ? 0 : 1;
            }
            if (outB)
            {
                return -1;
            }
            if (bagSortOrder[itemA.itemInfo.reference.IK3] < bagSortOrder[itemB.itemInfo.reference.IK3])
            {
                return -1;
            }
            else if (bagSortOrder[itemA.itemInfo.reference.IK3] > bagSortOrder[itemB.itemInfo.reference.IK3])
            {
                return 1;
            }
            return 0;
        }
    }

    /// <summary>
    /// Keeps the previous list when MainPlayer.Instance is null. Otherwise it lists worn items
    /// except the temp category, then bag items of the Equipment type except temp and the four pet
    /// categories. Each entry keeps its slot index and bag type, and the list is sorted with
    /// OnBagComparison.
    /// </summary>
    void InitItemInfos()
    {
        if (MainPlayer.Instance == null)
        {
            return;
        }
        ItemInfos_.Clear();
        ClientItem[] equips = MainPlayer.Instance.Equip;
        for (int i = 0; i < equips.Length; i++)
        {
            if (equips[i] != null && equips[i].reference.IK3!= (int)EquipCategory.temp )
            {
                ItemInfos_.Add(new ClientItemWithIndex(equips[i], i, (int)BagType.BODY_PACKAGE));
            }
        }

        ClientItem[] bags = MainPlayer.Instance.Bag;
        for (int i = 0; i < bags.Length; i++)
        {
            if (bags[i] != null)
            {
                if (bags[i].reference.IK1 == (int)ItemType.Equipment && bags[i].reference.IK3 != (int)EquipCategory.temp
                    && bags[i].reference.IK3 != (int)EquipCategory.pet
                    && bags[i].reference.IK3 != (int)EquipCategory.pet_halo
                    && bags[i].reference.IK3 != (int)EquipCategory.pet_ride
                    && bags[i].reference.IK3 != (int)EquipCategory.pet_skin)
                {
                    ItemInfos_.Add(new ClientItemWithIndex(bags[i], i, (int)BagType.PACK_PACKAGE));
                }
            }
        }
        ItemInfos_.Sort(OnBagComparison);
    }

    /// <summary>
    /// Reuses pooled cells and creates new ones only when needed. For example, with 5 cells and 3
    /// items, cells 0 to 2 are filled and cells 3 and 4 are hidden; with 7 items, 2 new cells are
    /// cloned from the hidden template.
    /// </summary>
    void InitItemList(bool selectedFirst = false)
    {
        itemTemplate.gameObject.SetActive(false);

        InitItemInfos();
        pageUIGrid.ChildListClear();

        int i = 0;
        // Counted before the loop adds cells, so the hiding loop below only reaches cells that
        // existed before and are now surplus.
        int itemListCount = itemList.Count;
        int itemInfoCount = ItemInfos_.Count;
        for (i = 0; i < itemInfoCount; i++)
        {
            EnchanceItem item;
            if (i < itemListCount)
            {
                item = itemList[i];
            }
            else
            {
                GameObject newCell = NGUITools.AddChild(pageUIGrid.gameObject, itemTemplate.gameObject);
                item = newCell.GetComponent<EnchanceItem>();
                itemList.Add(item);
            }

            item.index = i;
            item.SetItemInfoExt(i, false, ItemInfos_[i]);
            pageUIGrid.AddChild(item.transform);
            item.gameObject.SetActive(true);
        }
        for (i = itemInfoCount; i < itemListCount; i++)
        {
            itemList[i].gameObject.SetActive(false);
        }

        // The page count is read from the grid after all children have been added, and before the
        // scroll panel is reset.
        scrollPanel.PageCount = pageUIGrid.ListTotalPage();
        pageUIGrid.repositionNow = true;
        scrollPanel.ReSet();

        // selectedFirst forces the first item to be selected; otherwise the first item is selected
        // only when nothing is selected yet.
        if (selectedFirst)
        {
            if (itemInfoCount > 0)
            {
                itemList[0].Selected = true;
            }
        }
        else
        {
            if (null == EnchanceItem.SelectedItem && itemInfoCount > 0)
            {
                itemList[0].Selected = true;
            }
        }
        BagEquipMark();
    }

    /// <summary>
    /// Only applies on the random tab, and vetoes the selection change by setting item.Cancel. A
    /// visible property tip asks for confirmation first, and a running one-key run is paused and
    /// the player is asked. Otherwise the change is refused whenever
    /// randomPropertyUI.CompareFightValue returns false for the new item.
    /// </summary>
    void OnBeforeSelectedItem(EnchanceItem item)
    {
        if (currentTab == TAB_RANDOM_EQUIP)
        {
            if (propertyTipLabel.gameObject.activeInHierarchy)
            {
                string title = ErrorCodes.GetText(ErrorCodes.COMMON_PROMPT);
                string message = ErrorCodes.GetText(ErrorCodes.DROP_ENCH_IS_RANDOM_DES);
                CommonMsgBoxUI.CreateCommonMsgBox(OnEquipItemChangeCB, title, message, ErrorCodes.GetText(ErrorCodes.COMMON_SURE), ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL));
                item.Cancel = true;
            }
            else if(randomPropertyUI.IsAutoRandoming)
            {
                randomPropertyUI.StopOneKeyProperty();
                randomPropertyUI.ShowStopOneKeyRandomPrompt(OnChangeSelectItemCB, ErrorCodes.GetText(ErrorCodes.STOP_ONEKEY_EQUIP_PROPERTY_DESC));
                item.Cancel = true;  
            }
            else if (null != EnchanceItem.SelectedItem && !randomPropertyUI.CompareFightValue(item.clientItemWithIndex.bagType, item.clientItemWithIndex.index, item.index))
            {
                item.Cancel = true;
            }
        }
    }

    void OnAfterSelectedItem(EnchanceItem item)
    {
        StopAutoUp();
        RefreshEquipInfoInChildWindow();
    }

    /// <summary>
    /// Only the first button calls EnchanceItem.BeforeSelected; any other button keeps the current
    /// selection.
    /// </summary>
    void OnEquipItemChangeCB(CommonMsgBoxUI.CommonMsg om)
    {
        if (om.ct_ == CommonMsgBoxUI.ClickType.First)
        {
            EnchanceItem.BeforeSelected();
        }
    }

    /// <summary>
    /// The first button calls EnchanceItem.BeforeSelected; any other button restarts the one-key
    /// run that OnBeforeSelectedItem paused.
    /// </summary>
    void OnChangeSelectItemCB(CommonMsgBoxUI.CommonMsg om)
    {
        if (om.ct_ == CommonMsgBoxUI.ClickType.First)
        {
            EnchanceItem.BeforeSelected();
        }
        else
        {
            randomPropertyUI.StartOneKeyProperty();
        }
    }

    /// <summary>
    /// Sends the selected item, with its bag type and slot index, to the current tab's panel, but
    /// only if that panel is active in the hierarchy; it does nothing when no item is selected.
    /// </summary>
    public void RefreshEquipInfoInChildWindow()
    {
        EnchanceItem selectItem = EnchanceItem.SelectedItem;
        if (null == selectItem)
        {
            return;
        }

        ClientItemWithIndex selectItemInfo = selectItem.clientItemWithIndex;
        if (selectItemInfo == null)
        {
            return;
        }

        switch (currentTab)
        {
            case TAB_EQUIP_LEVELUP:
                if (enchanceLevelUpUI.gameObject.activeInHierarchy)
                {
                    enchanceLevelUpUI.SetEquipInfo(selectItemInfo.itemInfo, selectItemInfo.bagType, selectItemInfo.index);
                }
                break;
            case TAB_QUALITY_LEVELUP:
                if (qualityLevelUpUI.gameObject.activeInHierarchy)
                {
                    qualityLevelUpUI.SetEquipInfo(selectItemInfo.itemInfo, selectItemInfo.bagType, selectItemInfo.index);
                }
                break;
            case TAB_COMPOSE_EQUIP:
                if(composeEquipUI.gameObject.activeInHierarchy)
                {
                    composeEquipUI.SetEquipInfo(selectItemInfo.itemInfo, selectItemInfo.bagType, selectItemInfo.index);
                }
                
                break;
            case TAB_RANDOM_EQUIP:
                if (randomPropertyUI.gameObject.activeInHierarchy)
                {
                    randomPropertyUI.SetEquipInfo(selectItemInfo.itemInfo, selectItemInfo.bagType, selectItemInfo.index);
                }
                break;
        }
    }

    /// <summary>
    /// When nothing is selected it returns false with itemInfo null, bagType PACK_PACKAGE and index
    /// 0, so callers must check the result before using the outputs.
    /// </summary>
    public bool GetEquipSelect(out ClientItem itemInfo, out int bagType, out int index)
    {
        itemInfo = null;
        bagType = (int)BagType.PACK_PACKAGE;
        index = 0;
        EnchanceItem selectItem = EnchanceItem.SelectedItem;
        if (null != selectItem && selectItem.clientItemWithIndex != null)
        {
            itemInfo = selectItem.clientItemWithIndex.itemInfo;
            index = selectItem.clientItemWithIndex.index;
            bagType = selectItem.clientItemWithIndex.bagType;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Finds the cell by the item's sn with a linear search, selects it, scrolls to its page and
    /// then runs action on it. Returns null for a null item or when no cell matches.
    /// </summary>
    public EnchanceItem SelectItem(ClientItem item, Action<EnchanceItem> action)
    {
        if (item == null)
        {
            return null;
        }
        int indexInList = -1;
        for (int i = 0; i < itemList.Count; i++)
        {
            if (itemList[i] == null)
            {
                continue;
            }
            if (item.sn == itemList[i].sn)
            {
                indexInList = i;
                break;
            }
        }
        if (indexInList == -1)
        {
            return null;
        }
        itemList[indexInList].Selected = true;
        int page = pageUIGrid.PageByIndex(indexInList);
        scrollPanel.SetPage(page);
        if (indexInList < itemList.Count && action != null)
        {
            action(itemList[indexInList]);
        }
        return itemList[indexInList];
    }

    //select用这个方法
    public EnchanceItem SelectItem(int index)
    {
        // Out-of-range indices return null and change nothing.
        if (index < 0 || index >= itemList.Count)
        {
            return null;
        }
        EnchanceItem item = itemList[index];
        item.Selected = true;
        return item;
    }

    //get请调用这个方法
    public EnchanceItem GetItem(int index)
    {
        if (index < 0 || index >= itemList.Count)
        {
            return null;
        }
        return itemList[index];
    }

    void OnClickPrevious()
    {
        scrollPanel.forwardPage();
    }

    void OnClickNext()
    {
        scrollPanel.backwardPage();
    }

    /// <summary>
    /// On the random tab, or any unknown tab, every arrow is cleared; the other tabs show the cell
    /// item's matching flag.
    /// </summary>
    void BagEquipMark()
    {
        int itemCount = itemList.Count;
        for (int i = 0; i < itemCount; i++)
        {
            EnchanceItem item = itemList[i];
            switch (currentTab)
            {
                case TAB_EQUIP_LEVELUP:
                    item.ArrowMark = item.clientItem.isEnchance;
                    break;
                case TAB_QUALITY_LEVELUP:
                    item.ArrowMark = item.clientItem.isQualityLevelUp;
                    break;
                case TAB_COMPOSE_EQUIP:
                    item.ArrowMark = item.clientItem.isCompose;
                    break;
                default:
                    item.ArrowMark = false;
                    break;
            }
        }
    }

    /// <summary>
    /// Handles changes to worn items. It acts only when the selected item is in the body bag, in
    /// the same slot, and has the same sn as the changed item; every other change is ignored.
    /// </summary>
    void OnEquipItemChange(int index, ClientItem item)
    {
        if (!this.enabled)
        {
            return;
        }
        if (item == null || null == EnchanceItem.SelectedItem || EnchanceItem.SelectedItem.clientItem == null)
        {
            return;
        }

        if (EnchanceItem.SelectedItem.clientItemWithIndex.bagType == (int)BagType.PACK_PACKAGE)
        {
            return;
        }

        if (EnchanceItem.SelectedItem.clientItemWithIndex.index != index)
        {
            return;
        }

        if (EnchanceItem.SelectedItem.clientItem.sn != item.sn)
        {
            return;
        }

        RefreshEquipInfoInChildWindowForNetWork(item, (int)BagType.BODY_PACKAGE, index);
    }

    /// <summary>
    /// Mirror of OnEquipItemChange for the pack bag: the selected item must be a bag item in the
    /// same slot with the same sn.
    /// </summary>
    void OnBagItemChange(int index, ClientItem item)
    {
        if (!this.enabled)
        {
            return;
        }

        if (item == null || null == EnchanceItem.SelectedItem || EnchanceItem.SelectedItem.clientItem == null)
        {
            return;
        }

        if (EnchanceItem.SelectedItem.clientItemWithIndex.bagType == (int)BagType.BODY_PACKAGE)
        {
            return;
        }

        if (EnchanceItem.SelectedItem.clientItemWithIndex.index != index)
        {
            return;
        }

        if (EnchanceItem.SelectedItem.clientItem.sn != item.sn)
        {
            return;
        }

        RefreshEquipInfoInChildWindowForNetWork(item, (int)BagType.PACK_PACKAGE, index);
    }

    /// <summary>
    /// Stops at the first cell whose UpdateItemInfo returns true for this slot index.
    /// </summary>
    void RefreshEquipInfoInChildWindowForNetWork(ClientItem item, int bagType, int index)
    {
        RefreshEquipInfoInChildWindow();
        BagEquipMark();
        int itemCount = itemList.Count;
        for (int i = 0; i < itemCount; i++)
        {
            if (itemList[i].UpdateItemInfo(index, false, item))
            {
                break;
            }
        }

        // Each change to the selected item starts the next automatic step, so an automatic run
        // continues until StopAutoUp clears auto. The random tab is not handled here; its results
        // arrive through OnEquipRandomResult.
        if (auto)
        {
            switch (currentTab)
            {
                case TAB_EQUIP_LEVELUP:
                    enchanceLevelUpUI.OnAutoEquipLevelUp();
                    break;
                case TAB_COMPOSE_EQUIP:
                    composeEquipUI.OnAutoEquipCompose();
                    break;
                case TAB_QUALITY_LEVELUP:
                    qualityLevelUpUI.OnAutoEquipQuality();
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Clears auto and stops the automatic run of whichever panel currentTab names; callers must
    /// call it before changing currentTab.
    /// </summary>
    void StopAutoUp()
    {
        auto = false;
        switch (currentTab)
        {
            case TAB_EQUIP_LEVELUP:
                enchanceLevelUpUI.StopAutoEquipLevelUp();
                break;
            case TAB_COMPOSE_EQUIP:
                composeEquipUI.StopAutoEquipCompose();
                break;
            case TAB_QUALITY_LEVELUP:
                qualityLevelUpUI.StopAutoEquipQuality();
                break;
            case TAB_RANDOM_EQUIP:
                randomPropertyUI.StopOneKeyProperty();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Uses activeSelf, so it reports the window's own active flag even if a parent is inactive.
    /// </summary>
    public static bool CheckEquipEnchanceMainShow()
    {
        if (instance_ != null && instance_.gameObject.activeSelf)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// While auto is set, the result goes to the one-key handler so the run can continue; otherwise
    /// it goes to the single-roll handler.
    /// </summary>
    public void OnEquipRandomResult(int equipPos,int bagType, int[] randomValue)
    {
        if (auto)
        {
            randomPropertyUI.OnOneKeyRandomEquipResult(equipPos, bagType,randomValue);
        }
        else
        {
            randomPropertyUI.OnEquipRandomResult(equipPos, bagType, randomValue);   
        }
    }

    /// <summary>
    /// Resets the z rotation, then shrinks the effect from scale 100 to 1 over 0.5 seconds with
    /// ease-in-out while Update spins it; OnEffFinished hides it when the tween ends.
    /// </summary>
    void PlayerItemEffect()
    {
        rVec = itemEffect.transform.eulerAngles;
        rVec.z = 0;
        itemEffect.transform.eulerAngles = rVec;

        itemEffect.transform.localScale = new Vector3(100, 100, 1);
        TweenScale ts = TweenScale.Begin(itemEffect, 0.5f, new Vector3(1f, 1f, 1f));
        ts.method = UITweener.Method.EaseInOut;
        ts.onFinished = OnEffFinished;
        driveItemEff = true;
        itemEffect.SetActive(true);
    }

    void ItemEffectRotation()
    {
        rVec = itemEffect.transform.eulerAngles;
        // Adds 15 degrees each frame, so the spin speed follows the frame rate.
        rVec.z += 15;
        itemEffect.transform.eulerAngles = rVec;
    }

    void OnEffFinished(UITweener tween)
    {
        itemEffect.SetActive(false);
        driveItemEff = false;
    }

    void OnEquipConvert(ClientItem item, int type, int index)
    {
        Prompt(ErrorCodes.EQUIP_CONVERT_SUCCESS);
    }

    /// <summary>
    /// Each call clones promptLabel under the same parent, so several prompts can be on screen at
    /// once. The clone starts green at scale 18 with the text for code. Success codes may start the
    /// spin effect or the convert effects, and failure codes turn it red; other codes keep the
    /// defaults.
    /// </summary>
    void Prompt(int code)
    {
        GameObject newpromptLabel = Instantiate(promptLabel.gameObject, promptLabel.transform.position, promptLabel.transform.rotation) as GameObject;
        newpromptLabel.transform.parent = promptLabel.gameObject.transform.parent;
        newpromptLabel.transform.localScale = new Vector3(18, 18, 1);
        UILabel newlabel = newpromptLabel.GetComponent<UILabel>();

        newlabel.color = new Color(0, 1, 0);
        newlabel.text  = ErrorCodes.GetText(code);

        if (code == ErrorCodes.ENCH_ENCH_EQUIP_SUCCESS1)
        {
            PlayerItemEffect();
        }
        else if (code == ErrorCodes.ENCH_ENCH_EQUIP_SUCCESS2)
        {
            // This success code gets a larger scale of 30 and an orange color, unlike the default
            // green prompt.
            newpromptLabel.transform.localScale = new Vector3(30, 30, 1);
            newlabel.color = new Color(0.894f, 0.517f, 0.027f);
            newlabel.text = ErrorCodes.GetText(ErrorCodes.ENCH_ENCH_EQUIP_SUCCESS2);

            PlayerItemEffect();
        }
        else if (code == ErrorCodes.ENCH_ENCH_EQUIP_FAILED)
        {
            newlabel.color = new Color(1, 0, 0);
            newlabel.text = ErrorCodes.GetText(ErrorCodes.ENCH_ENCH_EQUIP_FAILED);
        }
        else if (code == ErrorCodes.EQUIP_CONVERT_SUCCESS)
        {
            itemConverEffect.PlayerItemEffect();
            itemConverEffectTop.PlayerItemEffect();
        }
        else if (code == ErrorCodes.EQUIP_COMPOSE_FAILED)
        {
            newlabel.color = new Color(1, 0, 0);
            newlabel.text = ErrorCodes.GetText(ErrorCodes.EQUIP_COMPOSE_FAILED);
        }
        else if (code == ErrorCodes.FORGE_EQUIP_SUCCESS)
        {
            PlayerItemEffect();
        }

        newpromptLabel.SetActive(true);
    }

    /// <summary>
    /// Destroys whatever object the finished tween belongs to.
    /// </summary>
    public void DestroyPrompt(UITweener tween) { NGUITools.Destroy(tween.gameObject); }

    /// <summary>
    /// Unlike OpenEquipEnchance, it skips the feature-open check and only requires some equipment;
    /// it sets defaultTab so that OnEnable opens on the compose tab.
    /// </summary>
    public static GameObject OpenComposeEquipUI()
    {
        if (MainPlayer.Instance.HasEquipBodyOrBag() == false)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.EQUIP_NO_EQUIP), false, SystemFontColor.ERROR_COLOR_ID, ConstDefineGM2.MIDDLE_FONT_SIZE, 1.5f);
            return null;
        }
        defaultTab = TAB_COMPOSE_EQUIP;
        return WindowControl.ShowWindowWithCheckCoExist(WindowID.WND_EQUIPENCHANCEMAIN, true, true, true);
    }

    /// <summary>
    /// While the tip is visible, OnBeforeSelectedItem on the random tab asks for confirmation
    /// before changing the selection.
    /// </summary>
    public void ShowRandomPropertyTip(bool isShow)
    {
        this.propertyTipLabel.gameObject.SetActive(isShow);   
    }
    #endregion
}

/*
 * Drives the equipment attribute reroll panel, where each attribute is an int with the type in its
 * top byte and the base value in its low 24 bits. OnEnable loads the equipment chosen in the main
 * enhancement UI through SetEquipInfo, which decodes up to three current attributes. A manual roll
 * sends a request through OnRandomEquip. The server result comes back in OnEquipRandomResult,
 * which shows the new attributes and the fight value they would give. OnConfirmRanomAttr sends the
 * replacement. In auto mode, StartOneKeyProperty sets the shared auto flag and rolls once, and
 * each result goes through CheckShouldGoOn, which either stops or schedules the next roll 0.8
 * seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RandomPropertyUI : MonoBehaviour
{
    /// <summary>
    /// Orders packed attributes by their type byte only, so two values of the same type compare
    /// equal whatever their base value. List.Sort is not stable, so entries of the same type may
    /// change order.
    /// </summary>
    public class RandomPropertyTypeCompare : IComparer<int>
    {
        public int Compare(int x, int y)
        {
            // Example: 0x05000010 gives type 5 and 0x03000200 gives type 3, so Compare returns 1
            // and the type-3 entry sorts first.
            int type1 = (x >> 24) & 0xff;
            int type2 = (y >> 24) & 0xff;
            if (type1 < type2)
            {
                return -1;
            }
            else if (type1 > type2)
            {
                return 1;
            }
            return 0;
        }
    }
    /// <summary>
    /// A decoded attribute with its final display value. The value is settable because Merge adds
    /// the values of duplicate types into one entry.
    /// </summary>
    public class EquipProperty
    {
        public EquipProperty(int type, int value)
        {
            propertyType = type;
            propertyValue = value;
        }
        public int propertyType { get; set; }
        public int propertyValue { get; set; }
    }

    public EquipEnchanceMainUI mainUI;
    public UISprite EquipIcon;
    public UILabel EquipName;
    public UILabel EquipType;
    public UISprite IconFrame;
    public List<UILabel> PropertyTip;
    public List<UILabel> PropertyValue;
    public List<UILabel> NewPropertyTip;
    public List<UILabel> NewPropertyValue;
    public UILabel FightValue;
    public UILabel NewFightValue;
    public UILabel NewFightValueOver;
    public GameObject NeedCost;
    public UILabel NeedItem;
    public UILabel NeedYin;
    public UILabel NameProperty;
    public UILabel NameNewProperty;
    public GameObject Property;
    public GameObject NewProperty;
    public GameObject MainWnd;
    public UILabel NoEquipTip;
    public GameObject Content;

    /// <summary>
    /// The item being rerolled. It is null when nothing is selected and right after a confirm is
    /// sent, which makes the roll and confirm paths return early.
    /// </summary>
    private ClientItem cur_item;
    /// <summary>
    /// Bag type and slot of cur_item. Both are sent with every request and used to ignore results
    /// that belong to another slot.
    /// </summary>
    private int CurType_;
    private int CurIndex_;
    /// <summary>
    /// Remembered by CompareFightValue so that OnRandomHandler can finish the switch after the
    /// dialog.
    /// </summary>
    private int selectBagIndex;
    /// <summary>
    /// Fight value the item would have with the pending rolled attributes, or 0 when no roll is
    /// pending. When fightValue is below it, an unconfirmed better roll exists, and switching or
    /// rerolling asks first.
    /// </summary>
    private int specifyRandomValue = 0;
    private int fightValue = 0;
    public UILabel autoBtnLabel;
    //这里存储现有的属性
    private List<int> cur_propertyType;
    private List<int> new_propertyType;
    /// <summary>
    /// Type and final value pairs that match the type lists. The Merge methods may shorten them in
    /// place by summing duplicate types.
    /// </summary>
    private List<EquipProperty> cur_propertyDic;
    private List<EquipProperty> new_propertyDic;
    public GameObject cost1;
    public GameObject cost2;
    public QualityIconEffect qualityEffect;
    public GameObject costContainer;
    public GameObject limitLabel;

    public GameObject CloseBtn;
    public GameObject RandomBtn;
    public GameObject ReplaceAttriBtn;

    /// <summary>
    /// Cost item slots collected by CheckCondition before each auto roll.
    /// </summary>
    private int[] itemIndexs = null;

    /// <summary>
    /// Refreshes the cost labels when money changes. The handler is registered in OnEnable and
    /// removed in OnDisable, and it does nothing while the panel is hidden.
    /// </summary>
    private void OnBasePropertyChanged(ClientRole role, int type, object value)
    {
        if (!gameObject.activeInHierarchy)
        {
            return;
        }
        if (type == (int)(enumProperty.money))
        {
            UpdateCostDisplay();
        }
    }
    /// <summary>
    /// Registers the money listener before reading the selection, so the cost display tracks money
    /// for as long as the panel is enabled.
    /// </summary>
    void OnEnable()
    {
        mainUI.ShowRandomPropertyTip(false);
        MainPlayer player = MainPlayer.Instance;
        if (player != null)
        {
            player.RegBasePropertyHandler(OnBasePropertyChanged, (int)enumProperty.money);
        }
        EquipEnchanceMainUI script = MainWnd.GetComponent<EquipEnchanceMainUI>();
        NeedCost.SetActive(false);

        int index = 0, bagType = 0;
        ClientItem clientItem = null;
        // With no equipment selected, the panel shows the hint and deactivates itself.
        // Deactivating calls OnDisable, which removes the handler registered above.
        if (!script.GetEquipSelect(out clientItem, out bagType, out index))
        {
            if (!NoEquipTip.gameObject.activeInHierarchy)
            {
                NoEquipTip.gameObject.SetActive(true);
            }
            if (gameObject.activeInHierarchy)
            {
                gameObject.SetActive(false);
            }
            return;
        }
        else
        {
            if (NoEquipTip.gameObject.activeInHierarchy)
            {
                NoEquipTip.gameObject.SetActive(false);
            }
            if (!gameObject.activeInHierarchy)
            {
                gameObject.SetActive(true);
            }
            SetEquipInfo(clientItem, bagType, index);
            // Runs the guide step only after SetEquipInfo has filled the panel for the selected
            // item.
            DoNoviceEquipRandom();
        }
    }

    /// <summary>
    /// Used only during guide step ACTION22. It selects the first list entry whose item is a random
    /// equip and points the guide arrow at it. Each guide callback then moves the arrow on:
    /// OnNoviceClick to the roll button, OnSureRandomEquip to the replace button,
    /// OnConfirmRanomAttr to the close button.
    /// </summary>
    void DoNoviceEquipRandom()
    {
        if (NoviceGuideUI.IsDoNoviceGuideAction(ClientSetting.NOVICEACTION_TYPE.ACTION22))
        {
            EnchanceItem noviceItem = null;
            for (int i = 0; i < EquipEnchanceMainUI.instance_.itemList.Count; i++)
            {
                if (EquipEnchanceMainUI.instance_.itemList == null || EquipEnchanceMainUI.instance_.itemList[i].clientItem == null)
                    continue;

                if (EquipEnchanceMainUI.instance_.itemList[i].clientItem.isRandomEquip)
                {
                    noviceItem = EquipEnchanceMainUI.instance_.GetItem(i);
                    break;
                }
            }
            EquipEnchanceMainUI.instance_.SelectItem(noviceItem.clientItem,

                 (EnchanceItem bagitem) =>
                 {
                     NoviceGuideUI.SetGuideUI_static(EquipEnchanceMainUI.instance_.uiCamera.camera,
                     bagitem.NoviceBk,
                     "OnNoviceClick",
                     this.gameObject,
                     NoviceGuideUI.ArrowDir.UP,
                     false,
                     ErrorCodes.GetText(ErrorCodes.SelectEquipStr), true);
                 }
                );

        }

    }

    /// <summary>
    /// Guide callback after the player taps the highlighted item. It points the arrow at RandomBtn
    /// and routes the tap to OnSureRandomEquip.
    /// </summary>
    void OnNoviceClick()
    {
        if (NoviceGuideUI.IsDoNoviceGuideAction(ClientSetting.NOVICEACTION_TYPE.ACTION22))
        {
            NoviceGuideUI.SetGuideUI_static(EquipEnchanceMainUI.instance_.uiCamera.camera,
                RandomBtn,
                "OnSureRandomEquip",
                this.gameObject,
                NoviceGuideUI.ArrowDir.DOWN,
                false,
                ErrorCodes.GetText(ErrorCodes.EquipRandomStr), true);
        }
    }

    /// <summary>
    /// Clears the pending roll state so that reopening the panel does not raise the "discard better
    /// roll" prompts. It also ends guide step ACTION22 if the panel closes during that step.
    /// </summary>
    void OnDisable()
    {
        cur_item = null;
        specifyRandomValue = 0;
        MainPlayer player = MainPlayer.Instance;
        if (player != null)
        {
            player.UnregBasePropertyHandler(OnBasePropertyChanged, (int)enumProperty.money);
        }
        qualityEffect.SetQuality(0);

        if (NoviceGuideUI.IsDoNoviceGuideAction(ClientSetting.NOVICEACTION_TYPE.ACTION22))
        {
            NoviceGuideUI.SetNoviceAction(ClientSetting.NOVICEACTION_TYPE.ACTION_NULL);
        }
    }
    /// <summary>
    /// Resets the pending roll values for the new selection. The new-attributes panel is hidden
    /// only when the item actually changes, so re-showing the same item keeps a pending roll
    /// visible.
    /// </summary>
    public void SetEquipInfo(ClientItem item, int type, int index)
    {
        specifyRandomValue = 0;
        fightValue = 0;
        if (NewProperty.activeSelf && cur_item != item)
        {
            NewProperty.SetActive(false);
        }
        cur_item = item; CurType_ = type; CurIndex_ = index;
        if (item == null)
        {
            return;
        }
        EquipIcon.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(item.reference.IconFile));
        EquipIcon.spriteName = UIManager.GetUISprintname(item.reference.IconFile);
        // Example: two stars gives "Name+2".
        if (item.stars > 0)
        {
            EquipName.text = item.reference.Name + "+" + item.stars;
        }
        else
        {
            EquipName.text = item.reference.Name;
        }
        EquipName.color = ItemReference.GetColorByQuality(item.quality);
        IconFrame.color = ItemReference.GetColorByQuality(item.quality);
        EquipType.text = GlobalFun.getQualityLevelZh(item.reference.ItemLevel) + ItemKindDisplay.GetItemKind3Name(item.reference.IK3);
        int quality = item.quality;
        qualityEffect.SetQuality(quality);

        // cur_item was assigned above and is not null here, which CanRandom requires.
        bool canRandom = CanRandom();
        bool anyPropertys = false;
        // Scans all three slots only to decide whether the current attributes section has anything
        // to show.
        for (int i = 0; i < 3; ++i)
        {
            int propertyAttr = item.randomAttribute[i];
            if (propertyAttr != 0)
            {
                anyPropertys = true;
                break;
            }
        }
        // Items below level 3 show the limit label instead of costs and attributes, and return
        // before the attribute lists are rebuilt.
        if (!canRandom)
        {
            if (Property.activeSelf)
            {
                Property.SetActive(false);
            }
            FightValue.text = string.Empty;
            costContainer.SetActive(false);
            limitLabel.gameObject.SetActive(true);
            return;
        }

        Property.SetActive(anyPropertys);
        costContainer.SetActive(true);
        limitLabel.gameObject.SetActive(false);
        NeedCost.SetActive(true);

        cur_propertyType = new List<int>();
        cur_propertyDic = new List<EquipProperty>();
        // Slot i fills label row i, so a zero slot leaves a blank row and PropertyTip and
        // PropertyValue need at least three entries.
        for (int i = 0; i < 3; ++i)
        {
            int propertyAttr = item.randomAttribute[i];
            if (propertyAttr == 0)
            {
                PropertyTip[i].text = string.Empty;
                PropertyValue[i].text = string.Empty;
            }
            else
            {
                // Example: 0x0300012C decodes to type 3 and base 0x12C, which is 300. The base
                // goes through GetFinalEffectValue, so the stored value matches what is displayed.
                int type_v = (propertyAttr >> 24) & 0xff;
                int base_v = propertyAttr & 0xffffff;
                PropertyTip[i].text = HoldEffect.GetDisplayCaption(type_v) + "：";
                PropertyValue[i].text = HoldEffect.GetFinalEffectValue(type_v, base_v) + string.Empty;
                cur_propertyType.Add(type_v);
                cur_propertyDic.Add(new EquipProperty(type_v, HoldEffect.GetFinalEffectValue(type_v, base_v)));
            }
        }
        FightValue.text = string.Format(ErrorCodes.GetText(ErrorCodes.ACTIVE_FIGHT_VALUE) + "：{0}", item.GetFightValue());
        UpdateCostDisplay();
    }

    /// <summary>
    /// Writes "name x needed (owned)" for the cost item and "needed (owned)" for money. Each label
    /// is green when owned is at least needed, for example needed 2 and owned 5 gives green. With
    /// no item cost, cost1 is hidden and cost2 moves up 32 units to fill its place.
    /// </summary>
    void UpdateCostDisplay()
    {
        EquipRandomPropertyCostConfig cfg = Global.config.equip_random_cost;
        MainPlayer player = MainPlayer.Instance;
        int haveItemNum = player.BagGetItemCountsByRef(cfg.ItemCostID);
        NeedItem.text = Global.item_mgr.GetReference(cfg.ItemCostID).Name + "x" + cfg.ItemCostCount + "(" + haveItemNum + ")";
        MyDebug.Log("NeedItem.text=" + NeedItem.text);
        NeedItem.color = (cfg.ItemCostCount <= haveItemNum) ? Color.green : Color.red;
        int needMoney = cfg.MoneyCost;
        NeedYin.text = needMoney.ToString() + "(" + MainPlayer.Instance.Money + ")";
        NeedYin.color = (needMoney <= MainPlayer.Instance.Money) ? Color.green : Color.red;

        if (cfg.ItemCostCount > 0)
        {
            cost1.SetActive(true);
            cost2.transform.localPosition = new Vector3(0f,0f,0f);
        }
        else
        {
            cost1.SetActive(false);
            cost2.transform.localPosition = new Vector3(0f, 32f, 0f);
        }
    }

    /// <summary>
    /// Decides whether a new bag selection may go ahead. In auto mode it always returns true.
    /// Choosing the same slot returns false. A pending roll that beats the current fight value
    /// returns false and opens a dialog whose first button completes the switch in OnRandomHandler.
    /// </summary>
    public bool CompareFightValue(int bagType, int index, int selectBagIndex)
    {
        //判断是否是自动洗练中
        if (EquipEnchanceMainUI.instance_.auto == true)
        {
            return true;
        }
        this.selectBagIndex = selectBagIndex;
        if (CurType_ == bagType && CurIndex_ == index)
        {
            return false;
        }
        if ((cur_item != null) && (fightValue < specifyRandomValue))
        {
            string title = ErrorCodes.GetText(ErrorCodes.COMMON_PROMPT);
            string msg = ErrorCodes.GetText(ErrorCodes.DROP_ENCH_IS_RANDOM_DES);
            CommonMsgBoxUI.CreateCommonMsgBox(OnRandomHandler, title, msg, ErrorCodes.GetText(ErrorCodes.COMMON_SURE), ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL));
            return false;
        }
        return true;
    }

    /// <summary>
    /// First button: drops the pending roll, so fightValue &lt; specifyRandomValue no longer holds,
    /// then selects the remembered bag index.
    /// </summary>
    void OnRandomHandler(CommonMsgBoxUI.CommonMsg om)
    {
        if (om.ct_ == CommonMsgBoxUI.ClickType.First)
        {
            specifyRandomValue = 0;
            mainUI.SelectItem(selectBagIndex);
        }
    }

    /// <summary>
    /// The second button in the stop-auto dialog restarts auto rolling.
    /// </summary>
    void OnSureRandomEquipCB(CommonMsgBoxUI.CommonMsg om)
    {
        if (om.ct_ == CommonMsgBoxUI.ClickType.Second)
        {
            StartOneKeyProperty();
        }
    }
    /// <summary>
    /// Manual roll button. While auto is running it acts as a stop, then asks whether to resume.
    /// Money is checked before any dialog. A visible match tip, or a pending roll that is better
    /// than the current one, needs a first-button confirmation before rolling over it.
    /// </summary>
    public void OnSureRandomEquip()
    {
        if (EquipEnchanceMainUI.instance_.auto == true)
        {
            StopOneKeyProperty();
            ShowStopOneKeyRandomPrompt(OnSureRandomEquipCB, ErrorCodes.GetText(ErrorCodes.STOP_ONEKEY_EQUIP_PROPERTY_DESC));
            return;
        }

        if (NoviceGuideUI.IsDoNoviceGuideAction(ClientSetting.NOVICEACTION_TYPE.ACTION22))
        {
            NoviceGuideUI.SetGuideUI_static(EquipEnchanceMainUI.instance_.uiCamera.camera,
                ReplaceAttriBtn,
                "OnConfirmRanomAttr",
                this.gameObject,
                NoviceGuideUI.ArrowDir.DOWN,
                false,
                ErrorCodes.GetText(ErrorCodes.ClilckReplaceAttriStr),
                true);
        }

        EquipRandomPropertyCostConfig cfg = Global.config.equip_random_cost;
        int needMoney = cfg.MoneyCost;
        if (MainPlayer.Instance.Money < needMoney)
        {
            MainPlayer.Instance.PromptMoneyNotEnough();
            return;
        }
        // The tip label is shown by CheckShouldGoOn when auto rolling stops on a wanted result.
        if (mainUI.propertyTipLabel.gameObject.activeInHierarchy)
        {
            string title = ErrorCodes.GetText(ErrorCodes.COMMON_PROMPT);
            string msg = ErrorCodes.GetText(ErrorCodes.DROP_ENCH_IS_RANDOM_DES);
            CommonMsgBoxUI.CreateCommonMsgBox(OnRandomOperate, title, msg, ErrorCodes.GetText(ErrorCodes.COMMON_SURE), ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL));
        }
        else if (cur_item != null && fightValue < specifyRandomValue)
        {
            string title = ErrorCodes.GetText(ErrorCodes.COMMON_PROMPT);
            string msg = ErrorCodes.GetText(ErrorCodes.ENCH_ENCH_IS_RANDOM_DES);
            CommonMsgBoxUI.CreateCommonMsgBox(OnRandomOperate, title, msg, ErrorCodes.GetText(ErrorCodes.COMMON_SURE), ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL));
        }
        else
        {
            OnRandomEquip();
        }
        MyDebug.Log("fightValue=" + fightValue + ", specifyRandomValue=" + specifyRandomValue);
    }
    /// <summary>
    /// First button: rolls and hides the match tip.
    /// </summary>
    void OnRandomOperate(CommonMsgBoxUI.CommonMsg om)
    {
        if (om.ct_ == CommonMsgBoxUI.ClickType.First)
        {
            OnRandomEquip();
            mainUI.ShowRandomPropertyTip(false);
        }
    }
    /// <summary>
    /// Sends one reroll request. The result comes back later through OnEquipRandomResult or
    /// OnOneKeyRandomEquipResult. Calls are throttled through OperateCD under this method's key,
    /// and a throttled call does nothing.
    /// </summary>
    void OnRandomEquip()
    {
        if (!OperateCD.IsOperate("OnRandomEquip", 500f))
        {
            return;
        }
        if (cur_item == null)
        {
            return;
        }
        if (cur_item.reference.ItemLevel < 3)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.ENCH_PURPLE_QUALITY_ITEM));
            return;
        }
        EquipRandomPropertyCostConfig cfg = Global.config.equip_random_cost;
        int[] costIndexs;
        // Collects bag slots holding the required count of the cost item. When the config needs no
        // item, an empty array is sent instead.
        if (cfg.ItemCostCount > 0)
        {
            bool enoughItems = MainPlayer.Instance.BagGetIndexsByRefid(cfg.ItemCostID, cfg.ItemCostCount, out costIndexs);
            if (!enoughItems)
            {
                ItemReference itemRef = Global.item_mgr.GetReference(cfg.ItemCostID);
                if (itemRef != null)
                {
                    GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_NOT_ENOUGH_MATERIAL);
                }
                LOG.Trace("需求的道具不足");
                return;
            }
        }
        else
        {
            costIndexs = new int[0];
        }

        MainPlayer.Instance.SendEquipRandomProperty(CurIndex_, CurType_, costIndexs);
    }

    /// <summary>
    /// Results for a slot other than CurType_/CurIndex_ are ignored. The values are copied and
    /// sorted by type, and row i shows sorted entry i, so NewPropertyTip needs at least
    /// randomValue.Length rows.
    /// </summary>
    public void OnEquipRandomResult(int equipPos, int bagType, int[] randomValue)
    {
        if ((equipPos != CurIndex_) || (CurType_ != bagType))
        {
            return;
        }
        if (cur_item == null)
        {
            return;

        }
        if (!NewProperty.activeSelf)
        {
            NewProperty.SetActive(true);
        }

        List<int> randomValueList = new List<int>();

        for (short i = 0; i < randomValue.Length; i++)
        {
            randomValueList.Add(randomValue[i]);
        }

        // Zero entries have type 0, so they sort ahead of typed entries and leave the top rows
        // blank.
        randomValueList.Sort(new RandomPropertyTypeCompare());
        randomValue = randomValueList.ToArray();
        Debug.Log("----randomValue.Length=" + randomValue.Length);
        new_propertyType = new List<int>();
        new_propertyDic = new List<EquipProperty>();
        for (short i = 0; i < randomValue.Length; ++i)
        {
            if (randomValue[i] == 0)
            {
                NewPropertyTip[i].text = string.Empty;
                NewPropertyValue[i].text = string.Empty;
            }
            else
            {
                int type_v = (randomValue[i] >> 24) & 0xff;
                int base_v = randomValue[i] & 0xffffff;
                Debug.Log("----propertyType=" + type_v);
                NewPropertyTip[i].text = HoldEffect.GetDisplayCaption(type_v) + "：";
                NewPropertyValue[i].text = HoldEffect.GetFinalEffectValue(type_v, base_v) + string.Empty;
                new_propertyType.Add(type_v);
                new_propertyDic.Add(new EquipProperty(type_v, HoldEffect.GetFinalEffectValue(type_v, base_v)));
            }
        }
        // Both values are taken per result. The comparison between them drives the prompts in
        // CompareFightValue and OnSureRandomEquip, and the last check in CheckShouldGoOn.
        specifyRandomValue = cur_item.GetSpecifyRandomFightValue(randomValue);
        fightValue = cur_item.GetFightValue();
        NewFightValue.text = ErrorCodes.GetText(ErrorCodes.ACTIVE_FIGHT_VALUE) + "：" + specifyRandomValue.ToString();
        // Uses NGUI color codes. Example: current 1000 and new 1200 gives a green "↑200", while
        // new 900 gives a red "↓100". An equal value also shows red.
        NewFightValueOver.text = (fightValue < specifyRandomValue) ? "[00FF00]↑" : "[FF0000]↓";
        NewFightValueOver.text += Mathf.Abs(fightValue - specifyRandomValue);
    }

    /// <summary>
    /// Replace button. It needs a pending roll shown in NewProperty. During auto it stops and asks:
    /// the first button confirms through OnConfirmRanomAttrCB and the second resumes.
    /// </summary>
    void OnConfirmRanomAttr()
    {
        if (NoviceGuideUI.IsDoNoviceGuideAction(ClientSetting.NOVICEACTION_TYPE.ACTION22))
        {
            NoviceGuideUI.SetGuideUI_static(EquipEnchanceMainUI.instance_.uiCamera.camera,
                CloseBtn,
                "OnCloseBtnClick",
                EquipEnchanceMainUI.instance_.gameObject,
                NoviceGuideUI.ArrowDir.RIGHT,
                false,
                ErrorCodes.GetText(ErrorCodes.ClickCloseBtnStr),
                true);
        }

        if (cur_item == null)
        {
            return;
        }
        if (!NewProperty.activeSelf)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.ENCH_RANDOM_SURE));
            return;
        }

        mainUI.ShowRandomPropertyTip(false);
        if (EquipEnchanceMainUI.instance_.auto == true)
        {
            StopOneKeyProperty();
            ShowStopOneKeyRandomPrompt(OnConfirmRanomAttrCB, ErrorCodes.GetText(ErrorCodes.REPLACE_ONEKEY_EQUIP_PROPERTY_DESC));
            return;
        }

        // Cleared before sending, so further roll or confirm clicks return early until
        // SetEquipInfo assigns an item again.
        cur_item = null;
        MainPlayer.Instance.SendConfirmEquipRandomProperty(CurIndex_, CurType_);
    }

    /// <summary>
    /// Level 3 is the rerollable threshold, the same one checked in OnRandomEquip and
    /// CheckCondition. It also shows or hides the two attribute name labels.
    /// </summary>
    bool CanRandom()
    {
        bool can = cur_item.reference.ItemLevel >= 3;
        NameProperty.gameObject.SetActive(can);
        NameNewProperty.gameObject.SetActive(can);
        return can;
    }

    /// <summary>
    /// For each selected type, takes the last matching value from the current and new lists and
    /// requires new &lt; current. It stops at the first type that fails. An empty selection returns
    /// true.
    /// </summary>
    bool IsNewPropertyLessThanCurProperty()
    {
        int curPValue = 0;
        int newPValue = 0;
        bool isLess = true;
        foreach (UIToggleButon button in mainUI.randomPropertySelectUI.SelectedButtons)
        {
            foreach (var item in cur_propertyDic)
            {
                if (item.propertyType == button.id)
                {
                    curPValue = item.propertyValue;
                }
            }

            foreach (var item in new_propertyDic)
            {
                if (item.propertyType == button.id)
                {
                    newPValue = item.propertyValue;
                }
            }
            isLess = newPValue < curPValue;
            if (!isLess)
            {
                break;
            }
        }
        return isLess;
    }

    /// <summary>
    /// Mirror of the check above with new &gt; current. Example: selected type 5 with current 100
    /// and new 120 returns true here and false there.
    /// </summary>
    bool IsNewPropertyBigThanCurProperty()
    {
        int curPValue = 0;
        int newPValue = 0;
        bool isBig = true;
        foreach (UIToggleButon button in mainUI.randomPropertySelectUI.SelectedButtons)
        {
            foreach (var item in cur_propertyDic)
            {
                if (item.propertyType == button.id)
                {
                    curPValue = item.propertyValue;
                }
            }

            foreach (var item in new_propertyDic)
            {
                if (item.propertyType == button.id)
                {
                    newPValue = item.propertyValue;
                }
            }
            isBig = newPValue > curPValue;
            if (!isBig)
            {
                break;
            }
        }
        return isBig;
    }

    /// <summary>
    /// Toggle for auto rolling. Stopping is immediate. Starting opens the type selection UI, first
    /// asking for confirmation if a match tip is still shown.
    /// </summary>
    public void OnOneKeyClick()
    {
        if (EquipEnchanceMainUI.instance_.auto == true)
        {
            StopOneKeyProperty();
        }
        else
        {
            if (mainUI.propertyTipLabel.gameObject.activeInHierarchy)
            {
                string title = ErrorCodes.GetText(ErrorCodes.COMMON_PROMPT);
                string msg = ErrorCodes.GetText(ErrorCodes.DROP_ENCH_IS_RANDOM_DES);
                CommonMsgBoxUI.CreateCommonMsgBox(OnKeepRandomOperate, title, msg,
                    ErrorCodes.GetText(ErrorCodes.COMMON_SURE), ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL));
            }
            else
            {
                mainUI.randomPropertySelectUI.gameObject.SetActive(true);
            }
        }
    }

    public void OnOnKeyRandomSureClick()
    {
        StartOneKeyProperty();
    }

    /// <summary>
    /// Shares the display path with manual rolls, then decides whether to keep rolling.
    /// </summary>
    public void OnOneKeyRandomEquipResult(int equipPos, int bagType, int[] randomValue)
    {
        //更新界面上的显示，同样的方法调用
        OnEquipRandomResult(equipPos, bagType, randomValue);

        CheckShouldGoOn();
    }

    /// <summary>
    /// Three cases. If the current attributes hold none of the selected types, or only some, it
    /// stops once the new roll holds them all. If the current holds all and the new holds all too,
    /// it merges duplicates and stops when every selected value went up, or when values are mixed
    /// but the total fight value rose. Any other outcome schedules another roll. An empty selection
    /// lands in the first case and stops on the first result.
    /// </summary>
    void CheckShouldGoOn()
    {
        if (IsCurPropertyNotContainsALLSelectProperty())
        {
            if (IsNewPropertyContainsALLSelectProperty())
            {
                StopOneKeyProperty();
                mainUI.ShowRandomPropertyTip(true);
                return;
            }
        }
        else if (!IsCurPropertyContainsALLSelectProperty() && !IsCurPropertyNotContainsALLSelectProperty())
        {
            if (IsNewPropertyContainsALLSelectProperty())
            {
                StopOneKeyProperty();
                mainUI.ShowRandomPropertyTip(true);
                return;
            }
        }
        else if (!IsCurPropertyNotContainsALLSelectProperty() && IsNewPropertyContainsALLSelectProperty())
        {
            MergeSameCurProperty();
            MergeSameNewProperty();
            if (cur_item != null && IsNewPropertyBigThanCurProperty())
            {
                StopOneKeyProperty();
                mainUI.ShowRandomPropertyTip(true);
                return;
            }
            else if (!IsNewPropertyLessThanCurProperty() &&
              !IsNewPropertyBigThanCurProperty())
            {
                if (fightValue < specifyRandomValue)
                {
                    StopOneKeyProperty();
                    mainUI.ShowRandomPropertyTip(true);
                    return;
                }
            }
        }
        OnOneKeyEquipRandom();
    }

    void OneKeyRandomEquip()
    {
        OnRandomEquip();
    }

    /// <summary>
    /// Adds each later entry of a repeated type into its first occurrence and removes the later
    /// ones after the loops, so indices stay valid while scanning. Example: [(5,10),(7,3),(5,6)]
    /// becomes [(5,16),(7,3)]. Remove matches by reference, so only the collected objects are
    /// removed.
    /// </summary>
    void Merge(List<EquipProperty> src)
    {
        List<EquipProperty> toRemove = new List<EquipProperty>();
        for (var i = 0; i < src.Count; i++)
        {
            for (int j = i + 1; j < src.Count; j++)
            {
                if (src[i].propertyType == src[j].propertyType)
                {
                    src[i].propertyValue += src[j].propertyValue;
                    toRemove.Add(src[j]);
                }
            }
        }
        foreach (EquipProperty item in toRemove)
        {
            src.Remove(item);
        }
    }

    void MergeSameNewProperty()
    {
        // With fewer than two attributes there is nothing to merge.
        if (new_propertyType.Count < 2)
            return;
        Merge(new_propertyDic);
    }
    void MergeSameCurProperty()
    {
        if (cur_propertyType.Count < 2)
            return;
        Merge(cur_propertyDic);
    }
    /// <summary>
    /// True when every selected type appears in the new roll, including when nothing is selected.
    /// </summary>
    bool IsNewPropertyContainsALLSelectProperty()
    {
        bool containsAll = true;
        foreach (UIToggleButon button in mainUI.randomPropertySelectUI.SelectedButtons)
        {
            if (!new_propertyType.Contains(button.id))
            {
                containsAll = false;
                break;
            }
        }
        return containsAll;
    }

    /// <summary>
    /// True when the item has no attributes or none of the selected types. An empty selection also
    /// gives true.
    /// </summary>
    bool IsCurPropertyNotContainsALLSelectProperty()
    {
        if (cur_propertyType.Count == 0)
        {
            return true;
        }
        bool containsNone = true;
        foreach (UIToggleButon button in mainUI.randomPropertySelectUI.SelectedButtons)
        {
            if (cur_propertyType.Contains(button.id))
            {
                containsNone = false;
                break;
            }
        }
        return containsNone;
    }

    /// <summary>
    /// An item with no attributes never counts as containing the selection.
    /// </summary>
    bool IsCurPropertyContainsALLSelectProperty()
    {
        if (cur_propertyType.Count == 0)
        {
            return false;
        }
        bool containsAll = true;
        foreach (UIToggleButon button in mainUI.randomPropertySelectUI.SelectedButtons)
        {
            if (!cur_propertyType.Contains(button.id))
            {
                containsAll = false;
                break;
            }
        }
        return containsAll;
    }

    /// <summary>
    /// The second button restarts auto rolling.
    /// </summary>
    void OnShouldReplaceNewProperty(CommonMsgBoxUI.CommonMsg om)
    {
        if (om.ct_ == CommonMsgBoxUI.ClickType.Second)
        {
            StartOneKeyProperty();
        }
    }

    /// <summary>
    /// Gate before each auto roll: the item exists, its level is at least 3, there is enough money
    /// and enough cost items. Failing it prompts the player, and OnOneKeyPropertyUp then stops
    /// auto.
    /// </summary>
    bool CheckCondition()
    {
        if (cur_item == null)
        {
            return false;
        }
        if (cur_item.reference.ItemLevel < 3)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.ENCH_PURPLE_QUALITY_ITEM));
            return false;
        }
        EquipRandomPropertyCostConfig cfg = Global.config.equip_random_cost;
        int needMoney = cfg.MoneyCost;
        if (MainPlayer.Instance.Money < needMoney)
        {
            MainPlayer.Instance.PromptMoneyNotEnough();
            return false;
        }
        if (cfg.ItemCostCount > 0)
        {
            bool enoughItems = MainPlayer.Instance.BagGetIndexsByRefid(cfg.ItemCostID, cfg.ItemCostCount, out itemIndexs);
            if (!enoughItems)
            {
                ItemReference itemRef = Global.item_mgr.GetReference(cfg.ItemCostID);
                if (itemRef != null)
                {
                    GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_NOT_ENOUGH_MATERIAL);
                }
                LOG.Trace("需求的道具不足");
                return false;
            }
        }
        else
        {
            itemIndexs = new int[0];
        }
        return true;
    }
    /// <summary>
    /// Sets the shared auto flag and switches the button label to "stop", then rolls once. Later
    /// rolls come from results through CheckShouldGoOn.
    /// </summary>
    public void StartOneKeyProperty()
    {
        if (CheckCondition())
        {
            mainUI.ShowRandomPropertyTip(false);
            autoBtnLabel.text = ErrorCodes.GetText(ErrorCodes.STOP_ONEKEY_RAND_EQUIP);
            EquipEnchanceMainUI.instance_.auto = true;
            OneKeyRandomEquip();
        }
    }

    /// <summary>
    /// The first button opens the type selection UI.
    /// </summary>
    public void OnKeepRandomOperate(CommonMsgBoxUI.CommonMsg om)
    {
        if (om.ct_ == CommonMsgBoxUI.ClickType.First)
        {
            mainUI.randomPropertySelectUI.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// True only while a delayed roll is waiting, not while a request is with the server, so it can
    /// be false while the auto flag is set.
    /// </summary>
    public bool IsAutoRandoming
    {
        get { return IsInvoking("OnOneKeyPropertyUp"); }
    }
    /// <summary>
    /// Clears the auto flag, restores the button label and cancels any waiting delayed roll.
    /// </summary>
    public void StopOneKeyProperty()
    {
        mainUI.ShowRandomPropertyTip(false);
        autoBtnLabel.text = ErrorCodes.GetText(ErrorCodes.ONEKEY_RAND_EQUIP);
        EquipEnchanceMainUI.instance_.auto = false;
        CancelInvoke("OnOneKeyPropertyUp");
    }

    public void OnOneKeyEquipRandom()
    {
        // The guard keeps repeated results from stacking several delayed rolls.
        if (!IsInvoking("OnOneKeyPropertyUp"))
        {
            Invoke("OnOneKeyPropertyUp", 0.8f);
        }
    }

    /// <summary>
    /// Checks resources again each cycle, so auto stops on its own when money or cost items run
    /// out.
    /// </summary>
    public void OnOneKeyPropertyUp()
    {
        if (CheckCondition())
        {
            OneKeyRandomEquip();
        }
        else
        {
            StopOneKeyProperty();
        }
    }

    /// <summary>
    /// Two-button dialog, sure then cancel, matching ClickType First and Second in the callbacks.
    /// </summary>
    public void ShowStopOneKeyRandomPrompt(CommonMsgBoxUI.AsyncLoadCallBack callback, string desc)
    {
        string title = ErrorCodes.GetText(ErrorCodes.COMMON_PROMPT);
        CommonMsgBoxUI.CreateCommonMsgBox(callback, title, desc,
                    ErrorCodes.GetText(ErrorCodes.COMMON_SURE), ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL));
    }

    /// <summary>
    /// First button: sends the replacement as OnConfirmRanomAttr does. Second button: resumes auto
    /// rolling.
    /// </summary>
    void OnConfirmRanomAttrCB(CommonMsgBoxUI.CommonMsg om)
    {
        if (om.ct_ == CommonMsgBoxUI.ClickType.First)
        {
            cur_item = null;
            MainPlayer.Instance.SendConfirmEquipRandomProperty(CurIndex_, CurType_);
        }

        if (om.ct_ == CommonMsgBoxUI.ClickType.Second)
        {
            StartOneKeyProperty();
        }
    }
}

/*
 * Drives the equipment quality-upgrade panel. On enable it asks the enhancement main window for
 * the selected item; with none it shows the no-equipment tip and hides itself, otherwise it fills
 * the icon, name, quality line, hold property, per-quality property lines and cost. The cost line
 * is redrawn whenever bag items or money change, through handlers added in Awake/OnEnable and
 * removed in OnDestroy/OnDisable. Each upgrade request runs CheckCondition first, which also fills
 * the item indexes that the send call passes on. Auto mode keeps its flag on the main window and
 * resends after a 0.8-second delay.
 */
using UnityEngine;
using System.Collections.Generic;

// 装备品质提升界面
public class QualityLevelUpUI : MonoBehaviour
{

    // 当前装备的Icon
    public UISprite EquipIcon;
    // 当前装备的名称
    public UILabel EquipName;
    // 当前装备的类型
    public UILabel EquipType;
    // 装备图标边框
    public UISprite IconFrame;
    // 保值属性
    public UILabel holdProperty;
    // 品质属性
    public List<UILabel> QuiltyProperty;
    // 消耗物品
    public UILabel NeedItem;
    // 消耗银币
    public UILabel NeedYin;
    // 消耗绑银
    public UILabel NeedBangyin;
    // 当前品质
    public UILabel QualityLevelUpTip;
    // 主显示界面
    public GameObject MainWnd;
    // 未找到装备
    public UILabel NoEquipTip;
    // 内容
    public GameObject Content;
    // 关闭按钮
    public GameObject closeBtn;
    // 一键升级按钮
    public GameObject LevelUpBtn;
    //品质星级效果
    public QualityIconEffect qualityEffect;
    // 花费数目
    public GameObject costContainer;
    // 已经是最大级了
    public UILabel limitLabel;
    #region mono functions
    private void Awake()
    {
        // Static handle set on Awake and cleared on OnDestroy, so it is null once the panel object
        // is destroyed.
        Instance_ = this;
        // The bag event is static, so it is unsubscribed in OnDestroy to keep a destroyed panel
        // from being called.
        MainPlayer.BagItemChanged += OnBagItemChanged;
    }

    private void OnDestroy()
    {
        Instance_ = null;
        MainPlayer.BagItemChanged -= OnBagItemChanged;
    }

    private void OnBagItemChanged(int index, ClientItem itemInfo)
    {
        // Inactive panels skip the redraw; OnEnable redraws everything anyway.
        if (!gameObject.activeInHierarchy) return;
        UpdateCostDisplay();
    }

    /// <summary>
    /// Registered only for money (铜钱, what the cost line shows) in OnEnable, but the type is still
    /// checked before redrawing the cost.
    /// </summary>
    private void OnBasePropertyChanged(ClientRole role, int type, System.Object value)
    {
        if (!gameObject.activeInHierarchy) return;

        if (type == (int)enumProperty.money)
        {
            UpdateCostDisplay();
        }
    }

    public static QualityLevelUpUI Instance_;

    private void OnEnable()
    {
        //设置主界面的按钮Icon
        PushStrongerIcon.SetPushShortCutActive_static(PushStrongerIcon.UIPushType.EquipForge, false);

        if (MainPlayer.Instance != null)
        {
            // Registered on every enable and unregistered in OnDisable, so registrations stay
            // paired.
            MainPlayer.Instance.RegBasePropertyHandler(OnBasePropertyChanged, (int)enumProperty.money);
        }
        int index;
        ClientItem item;
        int type;
        EquipEnchanceMainUI ui = MainWnd.GetComponent<EquipEnchanceMainUI>();

        // With no selected item, the tip is shown and the panel deactivates itself, which runs
        // OnDisable and drops the money handler registered just above.
        if (!ui.GetEquipSelect(out item, out type, out index))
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
        if (NoEquipTip.gameObject.activeInHierarchy)
        {
            NoEquipTip.gameObject.SetActive(false);
        }
        if (!gameObject.activeInHierarchy)
        {
            gameObject.SetActive(true);
        }
        // 如果界面是已经弹出来的状态 则装备身上的有可能品质升级了
        // 故必须刷新

        SetEquipInfo(item, type, index);
        // Runs after SetEquipInfo, so the panel is filled before any guide arrow points into it.
        DoNoviceEquipForge();
    }

    //如果开启了新手引导则显示
    private void DoNoviceEquipForge()
    {
        // Picks the first list entry flagged isQualityLevelUp. If none is flagged, no item is
        // selected and no arrow is shown.
        if (NoviceGuideUI.IsDoNoviceGuideAction((int)NoviceGuideAction.EquipQuality))
        {
            EnchanceItem curItem = null;
            for (int i = 0; i < EquipEnchanceMainUI.instance_.itemList.Count; i++)
            {
                if (EquipEnchanceMainUI.instance_.itemList == null || EquipEnchanceMainUI.instance_.itemList[i].clientItem == null)
                {
                    continue;
                }
                if (EquipEnchanceMainUI.instance_.itemList[i].clientItem.isQualityLevelUp)
                {
                    curItem = EquipEnchanceMainUI.instance_.GetItem(i);
                    break;
                }
            }
            if (curItem == null)
            {
                return;
            }
            // Once the item is selected, the callback puts the guide arrow on that bag entry;
            // clicking it calls OnNoviceClick here, which moves the arrow to the upgrade button,
            // and OnQualityLevelUp then moves it to the close button.
            EquipEnchanceMainUI.instance_.SelectItem(curItem.clientItem, (bagitem) =>
            {
                NoviceGuideUI.SetGuideUI_static(EquipEnchanceMainUI.instance_.uiCamera.camera, bagitem.NoviceBk, "OnNoviceClick", gameObject, NoviceGuideUI.ArrowDir.UP, false, ErrorCodes.GetText(ErrorCodes.SelectEquipStr), true, null);
            });
        }
    }
    //第一步-->点击一键装备
    private void OnNoviceClick()
    {
        //新手引导第十一步引导玩家开始装备
        if (NoviceGuideUI.IsDoNoviceGuideAction((int)NoviceGuideAction.EquipQuality))
        {
            NoviceGuideUI.SetGuideUI_static(EquipEnchanceMainUI.instance_.uiCamera.camera, LevelUpBtn, "OnQualityLevelUp", gameObject, NoviceGuideUI.ArrowDir.DOWN, false, ErrorCodes.GetText(ErrorCodes.EquipQualityUpStr), true, null);
        }
    }
    private void OnDisable()
    {
        if (MainPlayer.Instance != null)
        {
            MainPlayer.Instance.UnregBasePropertyHandler(OnBasePropertyChanged, (int)enumProperty.money);
        }
        // Leaving the panel in the middle of this guide step resets the guide action to none.
        if(NoviceGuideUI.IsDoNoviceGuideAction((int)NoviceGuideAction.EquipQuality))
        {
            NoviceGuideUI.SetNoviceAction(NoviceGuideUI.Novice_Action_None);
        }
        // Quality 0 clears the star effect so it is not left over on the next opening.
        qualityEffect.SetQuality(0);
    }
    #endregion
    /// <summary>
    /// Selection state written only by SetEquipInfo and read by UpdateCostDisplay, CheckCondition
    /// and the upgrade sends.
    /// </summary>
    private ClientItem cur_item;
    private int CurType_;
    private int CurIndex_;
    // 设置装备信息
    public void SetEquipInfo(ClientItem item, int type, int index)
    {
        cur_item = item;
        CurType_ = type;
        CurIndex_ = index;
        // The fields are still assigned for a null item, so later cost updates return early and
        // checks fail.
        if (item == null)
        {
            return;
        }
        // 装备图标
        EquipIcon.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(item.reference.IconFile));
        EquipIcon.spriteName = UIManager.GetUISprintname(item.reference.IconFile);
        // 名称
        if (item.stars > 0)
        {
            // With 3 stars the name reads as the item name followed by "+3"; with 0 stars no
            // suffix is added.
            EquipName.text = item.reference.Name + '+' + item.stars;
        }
        else
        {
            EquipName.text = item.reference.Name;
        }
        // 设置颜色
        EquipName.color = ItemReference.GetColorByQuality(item.quality);
        IconFrame.color = ItemReference.GetColorByQuality(item.quality);
        // 类型
        EquipType.text = GlobalFun.getQualityLevelZh(item.reference.ItemLevel, false) + ItemKindDisplay.GetItemKind3Name(item.reference.IK3);
        // 当前品质
        int quality = item.quality;
        // 显示品质星
        qualityEffect.SetQuality(quality);

        QualityLevelUpTip.text = ErrorCodes.GetTextFormat(ErrorCodes.COMMON_QUALITY_LABEL1, ItemReference.GetColorStrByQulity(quality) + ItemReference.GetColorDisplayByQuality(quality) + "[-]");
        // 提升后
        if (quality < ItemQuality.PERFECT_YELLOW)
        {
            // Below PERFECT_YELLOW a green arrow and the next quality's colored name follow the
            // current quality; at that quality only the current one is shown.
            QualityLevelUpTip.text += " [00FF00]↑" + "[-]" + ItemReference.GetColorStrByQulity(quality + 1) + ItemReference.GetColorDisplayByQuality(quality + 1) + "[-]";
        }

        // 持有属性
        holdProperty.text = HoldEffect.GetDisplayCaption(cur_item.reference.HoldEffect[0].funcid) + ": ";
        int oldvalue = ClientItem.GetHoldValue(cur_item.quality, cur_item.reference.HoldEffect[0].p1);
        if (cur_item.quality < ItemQuality.PERFECT_YELLOW)
        {
            // The shown gain is the hold value at the next quality minus the current one; for
            // example 130 and 100 display as "100 ↑30".
            int increase = ClientItem.GetHoldValue(cur_item.quality + 1, cur_item.reference.HoldEffect[0].p1) - oldvalue;
            holdProperty.text += oldvalue.ToString() + " [00FF00]↑" + increase;
        }
        else
        {
            holdProperty.text += (oldvalue).ToString();
        }

        // 随机属性显示
        string[] propertyDisplays = item.GetQualityEffectDisplay();
        for (int i = 0; i < QuiltyProperty.Count; i++)
        {
            // 如果该品质有品质属性显示
            if (i < propertyDisplays.Length)
            {
                QuiltyProperty[i].text = propertyDisplays[i];
                if (item.quality >= i)
                {
                    // 设置为品质颜色
                    QuiltyProperty[i].color = ItemReference.GetColorByQuality(i);
                }
                else
                {
                    QuiltyProperty[i].color = Color.gray;
                }
                QuiltyProperty[i].text += "(" + ItemReference.GetColorDisplayByQuality(i) + ")";
            }
            else
            {
                // 如果没有品质属性显示则清空
                QuiltyProperty[i].text = string.Empty;
            }
        }
        short NextQ = (short)(item.quality + 1);
        QualityEffectConfig[] peCfg = cur_item.reference.QualityEffect;
        // The next quality must have an entry in the item's QualityEffect table; with 4 entries
        // and quality 3, NextQ is 4 and the item counts as maxed, so costs are hidden and the
        // limit label is shown.
        if (NextQ >= peCfg.Length)
        {
            NeedItem.text = ErrorCodes.GetText(ErrorCodes.COMMON_NONE);
            NeedItem.color = Color.red;
            NeedYin.text = ErrorCodes.GetText(ErrorCodes.COMMON_NONE);
            costContainer.SetActive(false);
            limitLabel.gameObject.SetActive(true);
            var costs = item.reference.EquipConvertCost;
            // When a convert cost exists and the item is below PERFECT_YELLOW, the limit text
            // names the next item level; otherwise it gives the plain max-level message.
            if (costs == null || item.quality >= ItemQuality.PERFECT_YELLOW)
            {
                limitLabel.text = ErrorCodes.GetText(ErrorCodes.EQUIP_QUALITY_MAX_LEVEL);
            }
            else
            {
                limitLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.EQUIP_QUALITY_LIMIT_MAX_LEVEL), GlobalFun.getQualityLevelZh(item.reference.ItemLevel + 1, false));
            }
            return;
        }
        costContainer.SetActive(true);
        limitLabel.gameObject.SetActive(false);
        UpdateCostDisplay();
    }
    private void UpdateCostDisplay()
    {
        if (cur_item == null) return;

        // The cost depends on the item kind and current quality; with no matching entry the labels
        // keep their last text.
        var cost = MiscReference.GetMiscReferenceForQualityLeveUpCost(cur_item.reference.IK3, cur_item.quality);
        if (cost == null) return;

        int bagNum = MainPlayer.Instance.BagGetItemCountsByRef(cost.ItemCostID);
        NeedItem.text = Global.item_mgr.GetReference(cost.ItemCostID).Name + "x" + cost.ItemCostCount + "(" + bagNum + ")";
        // Green when the bag holds at least the required count, red otherwise; the label reads
        // name x count (owned).
        NeedItem.color = (cost.ItemCostCount <= bagNum) ? Color.green : Color.red;

        int money = cost.MoneyCost;
        // Shows the required money followed by the player's current money in brackets.
        NeedYin.text = money + "(" + MainPlayer.Instance.Money + ")";
        NeedYin.color = (money <= MainPlayer.Instance.Money) ? Color.green : Color.red;
    }

    // 检查条件
    private bool CheckCondition()
    {
        if (cur_item == null)
        {
            return false;
        }
        // 能否升级判定
        if (cur_item.reference.IK1 != (int)ItemReference.BigType.EQUIPMENT)
        {
            return false;
        }
        // 检查是否达到品质上限
        short NextQ = (short)(cur_item.quality + 1);
        QualityEffectConfig[] peCfg = cur_item.reference.QualityEffect;
        if (NextQ >= peCfg.Length)
        {
            // Reuses the limit text SetEquipInfo wrote for this item, with wrap characters
            // trimmed, as the prompt.
            GameMessgeUI.ShowPrompt(limitLabel.text.TrimWrapCharacter(), false, 0, 40, 1.5f);
            return false;
        }

        // 装备品质提升所需物品及费用
        var cost = MiscReference.GetMiscReferenceForQualityLeveUpCost(cur_item.reference.IK3, cur_item.quality);

        int money = cost.MoneyCost;
        // Money is checked before materials, so a player short on both only sees the money prompt.
        if (money > MainPlayer.Instance.Money)
        {
            MainPlayer.Instance.PromptMoneyNotEnough();
            return false;
        }

        // Also fills itemIndexs with the bag slots to spend, which is why every send is preceded
        // by a fresh CheckCondition.
        bool bEnough = MainPlayer.Instance.BagGetIndexsByRefid(cost.ItemCostID, cost.ItemCostCount, out itemIndexs);
        if (!bEnough)
        {
            ItemReference item = Global.item_mgr.GetReference(cost.ItemCostID);
            if (item != null)
            {
                GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_NOT_ENOUGH_MATERIAL, false, 0, 40, 1.5f);
                return false;
            }
            else
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Bag slot indexes of the material, written by CheckCondition and sent with the upgrade
    /// request.
    /// </summary>
    int[] itemIndexs;
    private void OnQualityLevelUp()
    {
        if (NoviceGuideUI.IsDoNoviceGuideAction((int)NoviceGuideAction.EquipQuality))
        {
            // The guide arrow moves to the close button before the check, whether or not the
            // upgrade goes ahead.
            NoviceGuideUI.SetGuideUI_static(EquipEnchanceMainUI.instance_.uiCamera.camera, closeBtn, "OnCloseBtnClick", EquipEnchanceMainUI.instance_.gameObject, NoviceGuideUI.ArrowDir.RIGHT, false, ErrorCodes.GetText(ErrorCodes.ClickCloseBtnStr), true, null);
        }
        if (!CheckCondition())
        {
            return;
        }
        MainPlayer.Instance.SendQualityLevelUp(CurIndex_, CurType_, itemIndexs);
    }

    [HideInInspector]
    public UILabel autoBtnLabel;
    private void OnClickAutoEquipQuality()
    {
        // The auto flag lives on the main window, so the button acts as a start/stop toggle.
        if (EquipEnchanceMainUI.instance_.auto)
        {
            StopAutoEquipQuality();
        }
        else
        {
            StartAutoEquipQuality();
        }
    }

    private void StartAutoEquipQuality()
    {
        // When the first check fails, auto mode is not turned on and the label is left unchanged.
        if (!CheckCondition())
            return;

        autoBtnLabel.text = ErrorCodes.GetText(ErrorCodes.COMMON_STOP);
        EquipEnchanceMainUI.instance_.auto = true;

        // The first request goes out at once; later rounds are scheduled through
        // OnAutoEquipQuality.
        MainPlayer.Instance.SendQualityLevelUp(CurIndex_, CurType_, itemIndexs);
    }

    public void StopAutoEquipQuality()
    {
        autoBtnLabel.text = ErrorCodes.GetText(ErrorCodes.ENCHANCE_AUTO_EQUIP_QUALITY_LABEL);
        EquipEnchanceMainUI.instance_.auto = false;
        // Cancels any pending delayed round so no request goes out after stopping.
        CancelInvoke("OnEquipQuality");
    }

    public void OnAutoEquipQuality()
    {
        // At most one delayed round is pending; repeated calls while one waits are ignored.
        if (!IsInvoking("OnEquipQuality"))
        {
            Invoke("OnEquipQuality", 0.8f);
        }
    }

    private void OnEquipQuality()
    {
        // Auto mode ends by itself as soon as money, material or the quality limit stops the next
        // upgrade.
        if (!CheckCondition())
        {
            StopAutoEquipQuality();
            return;
        }

        MainPlayer.Instance.SendQualityLevelUp(CurIndex_, CurType_, itemIndexs);
    }
}

using UnityEngine;

/// <summary>
/// 装备强化 (the forge's level-up tab): the selected equipment, what its next star costs and the odds
/// (ClientItem.GetEnchanceCost), its blessing; the costs follow the bag and the money, and at the
/// highest star it shows the maximum level. A request goes to the server, whose answer comes as
/// the prompt (MainPlayer.ItemEffectEvent) and the item's change. Auto mode repeats it after each
/// answer until the player stops it or cannot pay.
/// </summary>
public class EnchanceLeveUpUI : MonoBehaviour
{
	public UISprite EquipIcon;
	public UILabel EquipName;
	public UILabel NeedItem;
	public UILabel NeedYin;
	public UILabel SuccessRate;	// 成功率
	public UILabel Lucky;		// 祝福值
	public UILabel autoBtnLabel;
	public GameObject costContainer;
	public UILabel limitLabel;	// 已强化到最高星
	ClientItem cur_item;
	int CurType_;
	int CurIndex_;
	int[] itemIndexs;

	void Awake()
	{
		MainPlayer.BagItemChanged += OnBagItemChanged;
	}

	void OnDestroy()
	{
		MainPlayer.BagItemChanged -= OnBagItemChanged;
	}

	// 背包或铜钱变了: the costs are redrawn while the panel shows
	void OnBagItemChanged(int index, ClientItem itemInfo)
	{
		UpdateCostDisplay();
	}

	void OnBasePropertyChanged(ClientRole role, int type, object value)
	{
		UpdateCostDisplay();
	}

	void UpdateCostDisplay()
	{
		if (gameObject.activeInHierarchy && cur_item != null)
			SetEquipInfo(cur_item, CurType_, CurIndex_);
	}

	void OnEnable()
	{
		MainPlayer.Instance.RegBasePropertyHandler(OnBasePropertyChanged, (int)enumProperty.money);
		ClientItem item;
		if (EquipEnchanceMainUI.instance_.GetEquipSelect(out item, out CurType_, out CurIndex_))
			SetEquipInfo(item, CurType_, CurIndex_);
	}

	void OnDisable()
	{
		MainPlayer.Instance.UnregBasePropertyHandler(OnBasePropertyChanged, (int)enumProperty.money);
	}

	public void SetEquipInfo(ClientItem item, int type, int index)
	{
		cur_item = item;
		CurType_ = type;
		CurIndex_ = index;
		EquipIcon.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(item.reference.IconFile));
		EquipIcon.spriteName = UIManager.GetUISprintname(item.reference.IconFile);
		EquipName.text = item.stars > 0 ? item.reference.Name + "+" + item.stars : item.reference.Name;
		EquipName.color = ItemReference.GetColorByQuality(item.quality);
		MiscConfig cost;
		bool canLevelUp = item.GetEnchanceCost(out cost);
		costContainer.SetActive(canLevelUp);
		limitLabel.gameObject.SetActive(!canLevelUp);
		if (!canLevelUp)
		{
			limitLabel.text = ErrorCodes.GetText(ErrorCodes.SOULDERPLOY_MAXLEVEL);
			return;
		}
		// "name x count (have)", "money(Money)": green when the player has it, red when not
		int have = MainPlayer.Instance.BagGetItemCountsByRef(cost.p4);
		NeedItem.text = Global.item_mgr.GetReference(cost.p4).Name + "x" + cost.p5 + "(" + have + ")";
		NeedItem.color = cost.p5 <= have ? Color.green : Color.red;
		NeedYin.text = cost.p2 + "(" + MainPlayer.Instance.Money + ")";
		NeedYin.color = cost.p2 <= MainPlayer.Instance.Money ? Color.green : Color.red;
		// p6: the odds of one star, in ten-thousandths
		SuccessRate.text = cost.p6 / 100 + "%";
		Lucky.text = item.lucky + "/" + Global.config.equipEnchance_Lucky_config.MaxLucky[item.stars];
	}

	bool CheckCondition()
	{
		MiscConfig cost;
		if (cur_item == null)
			return false;
		if (!cur_item.GetEnchanceCost(out cost))
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.SOULDERPLOY_MAXLEVEL);
			return false;
		}
		if (MainPlayer.Instance.Money < cost.p2)
		{
			MainPlayer.Instance.PromptMoneyNotEnough();
			return false;
		}
		if (!MainPlayer.Instance.BagGetIndexsByRefid(cost.p4, cost.p5, out itemIndexs))
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_NOT_ENOUGH_MATERIAL);
			return false;
		}
		return true;
	}

	// 强化按钮
	void OnLevelUp()
	{
		if (CheckCondition())
			MainPlayer.Instance.SendEquipEnchance(CurIndex_, CurType_, itemIndexs);
	}

	// 自动强化按钮
	void OnClickAutoEquipLevelUp()
	{
		if (EquipEnchanceMainUI.instance_.auto)
		{
			StopAutoEquipLevelUp();
			return;
		}
		if (!CheckCondition())
			return;
		autoBtnLabel.text = ErrorCodes.GetText(ErrorCodes.COMMON_STOP);
		EquipEnchanceMainUI.instance_.auto = true;
		MainPlayer.Instance.SendEquipEnchance(CurIndex_, CurType_, itemIndexs);
	}

	public void StopAutoEquipLevelUp()
	{
		autoBtnLabel.text = ErrorCodes.GetText(ErrorCodes.ENCHANCE_AUTO_EQUIP_QUALITY_LABEL);
		EquipEnchanceMainUI.instance_.auto = false;
		CancelInvoke("OnEquipLevelUp");
	}

	/// <summary>
	/// After an answer in auto mode: the next request 0.8 s later (one at a time).
	/// </summary>
	public void OnAutoEquipLevelUp()
	{
		if (!IsInvoking("OnEquipLevelUp"))
			Invoke("OnEquipLevelUp", 0.8f);
	}

	void OnEquipLevelUp()
	{
		if (CheckCondition())
			MainPlayer.Instance.SendEquipEnchance(CurIndex_, CurType_, itemIndexs);
		else
			StopAutoEquipLevelUp();
	}
}

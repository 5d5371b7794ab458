/// <summary>
/// 客户端物品: one item the player holds (in the bag, worn, or shown), with its own state.
/// </summary>
public class ClientItem
{
	// 唯一编号
	public long sn;
	public int refid;
	public ItemReference reference;
	public int count;
	// 品质 (this item's own; quality level-up raises it)
	public int quality;
	// 强化星级, shown as "name+stars"
	public int stars;
	// 随机属性: three slots, each (type << 24) | value, 0 when empty
	public int[] randomAttribute = new int[3];
	// 动态标志 (ItemDynamicFlagType)
	public int flag;
	// 强化祝福值: what failed enhancements have added
	public int lucky;

	/// <summary>
	/// The item of a record (Proto.ItemInfo); old is filled in place when it is the same item (sn).
	/// </summary>
	public static ClientItem Read(System.IntPtr info, ClientItem old)
	{
		ClientItem item = old != null && old.sn == Proto.ItemInfo.get_sn(info) ? old : new ClientItem();
		item.sn = Proto.ItemInfo.get_sn(info);
		item.refid = Proto.ItemInfo.get_refid(info);
		item.reference = Global.item_mgr.GetReference(item.refid);
		item.count = Proto.ItemInfo.get_count(info);
		item.quality = Proto.ItemInfo.get_quality(info);
		item.stars = Proto.ItemInfo.get_stars(info);
		item.randomAttribute = new int[3];
		for (int i = 0; i < Proto.ItemInfo.random_attribute_size(info) && i < 3; i++)
			item.randomAttribute[i] = Proto.ItemInfo.get_random_attribute(info, i);
		item.flag = Proto.ItemInfo.get_flag(info);
		item.lucky = Proto.ItemInfo.get_lucky(info);
		return item;
	}

	// 可洗练: equipment of the third item level or above
	public bool isRandomEquip
	{
		get { return reference.ItemLevel >= 3; }
	}

	// 可强化: the next star has a cost that the player can pay
	public bool isEnchance
	{
		get
		{
			MiscConfig cost;
			return GetEnchanceCost(out cost) && CanPay(cost.p4, cost.p5, cost.p2);
		}
	}

	// 可提升品质: below its highest quality, and the player can pay the next one
	public bool isQualityLevelUp
	{
		get
		{
			EquipQualityLevelUpCost cost = MiscReference.GetMiscReferenceForQualityLeveUpCost(reference.IK3, quality);
			return quality + 1 < reference.QualityEffect.Length && cost != null && CanPay(cost.ItemCostID, cost.ItemCostCount, cost.MoneyCost);
		}
	}

	// 可转换 (合成) 到下一品阶: the bag holds its whole convert cost
	public bool isCompose
	{
		get
		{
			if (reference.EquipConvertCost == null)
				return false;
			foreach (ItemsConfig cost in reference.EquipConvertCost)
				if (MainPlayer.Instance.BagGetItemCountsByRef(cost.id) < cost.count)
					return false;
			return true;
		}
	}

	static bool CanPay(int itemId, int itemCount, int money)
	{
		return MainPlayer.Instance.BagGetItemCountsByRef(itemId) >= itemCount && MainPlayer.Instance.Money >= money;
	}

	/// <summary>
	/// 下一星的强化消耗: the misc row (MiscConfig.EQUIP_ENCHANCE_COST) whose p1 is the stars now;
	/// false when there is none (the highest star).
	/// </summary>
	public bool GetEnchanceCost(out MiscConfig cost)
	{
		foreach (MiscConfig row in Global.misc_mgr.GetMiscReference(MiscConfig.EQUIP_ENCHANCE_COST).misc_conf)
			if (row.p1 == stars)
			{
				cost = row;
				return true;
			}
		cost = new MiscConfig();
		return false;
	}

	/// <summary>
	/// 持有属性值: p1 scaled by the quality's rate (GameConfig.equip_quality_affect, percent).
	/// </summary>
	public static int GetHoldValue(int quality, int p1)
	{
		return p1 * Global.config.equip_quality_affect.HoldRate[quality] / 100;
	}

	/// <summary>
	/// 战斗力: the sum of its stats (hold effects at its quality, the quality effects reached, the
	/// random properties).
	/// </summary>
	public int GetFightValue()
	{
		return GetSpecifyRandomFightValue(randomAttribute);
	}

	/// <summary>
	/// 战斗力 with the random properties randomValue ((type << 24) | base each) in place of its own.
	/// </summary>
	public int GetSpecifyRandomFightValue(int[] randomValue)
	{
		int value = 0;
		foreach (HoldEffect effect in reference.HoldEffect)
			value += GetHoldValue(quality, effect.p1);
		for (int i = 0; i <= quality && i < reference.QualityEffect.Length; i++)
			value += HoldEffect.GetFinalEffectValue(reference.QualityEffect[i].funcid, reference.QualityEffect[i].p1);
		foreach (int v in randomValue)
			if (v != 0)
				value += HoldEffect.GetFinalEffectValue((v >> 24) & 0xff, v & 0xffffff);
		return value;
	}

	/// <summary>
	/// 品质属性的文字, one per quality: "name+value".
	/// </summary>
	public string[] GetQualityEffectDisplay()
	{
		string[] lines = new string[reference.QualityEffect.Length];
		for (int i = 0; i < lines.Length; i++)
			lines[i] = HoldEffect.GetDisplayCaption(reference.QualityEffect[i].funcid) + "+" + HoldEffect.GetFinalEffectValue(reference.QualityEffect[i].funcid, reference.QualityEffect[i].p1);
		return lines;
	}

	/// <summary>
	/// 是否绑定
	/// </summary>
	public bool IsBinded()
	{
		return (flag & ItemDynamicFlagType.ITEM_BIND) != 0;
	}

	/// <summary>
	/// 物品 of a reference id and count (an award shown, not held).
	/// </summary>
	public static ClientItem Create(int refid, int count)
	{
		return new ClientItem { refid = refid, reference = Global.item_mgr.GetReference(refid), count = count };
	}
}

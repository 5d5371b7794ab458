/// <summary>
/// 杂项表的一行: every MiscConfig row of one code (MiscConfig's static ints); what p1..p13 mean for
/// the code is in its KeyDef attributes. Rows of a per-level code are in level order.
/// </summary>
public class MiscReference
{
	public int ID;
	public MiscConfig[] misc_conf;

	/// <summary>
	/// 品质提升消耗 of an equipment of kind ik3 at quality (GameConfig.equip_quality); null when
	/// there is none.
	/// </summary>
	public static EquipQualityLevelUpCost GetMiscReferenceForQualityLeveUpCost(int ik3, int quality)
	{
		foreach (EquipQualityLevelUpCost cost in Global.config.equip_quality.Costs)
			if (cost.IK3 == ik3 && cost.Quality == quality)
				return cost;
		return null;
	}
}

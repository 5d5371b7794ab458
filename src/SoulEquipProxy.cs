/// <summary>
/// 战魂装备配置查询 (GameConfig.soul_equip_config)
/// </summary>
public static class SoulEquipProxy
{
	/// <summary>
	/// The only companion that can wear the equipment, or -1 when any companion can (no entry).
	/// </summary>
	public static int GetEquipToSoul(int equipId)
	{
		SoulEquipNeedSoulConfig[] needs = Global.config.soul_equip_config.EquipNeedSoul;
		if (needs != null)
		{
			foreach (SoulEquipNeedSoulConfig need in needs)
			{
				if (need.EquipId == equipId)
				{
					return need.SoulId;
				}
			}
		}
		return -1;
	}
}

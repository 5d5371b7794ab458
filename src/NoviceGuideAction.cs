/// <summary>
/// 新手引导的步骤 (NoviceGuideUI's actions, by their step)
/// </summary>
public enum NoviceGuideAction
{
	EquipQuality = 11,	// 第十一步: 装备品质提升
}

/// <summary>
/// 新手引导的步骤 (NoviceGuideUI's actions, and the flags of the guides the player has done).
/// </summary>
public enum NoveGuideActionIndex
{
	NOVICE_GUIDE_SOULCONTROL_SWITCH = 5,	// 战魂出战
}

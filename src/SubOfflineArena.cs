/// <summary>
/// 离线竞技场的子ID (C2SActivity.OfflineArenaMsg.subid)
/// </summary>
public enum SubOfflineArena
{
	S2C_INFO = 2,
	S2C_TOP_RANK = 3,
}

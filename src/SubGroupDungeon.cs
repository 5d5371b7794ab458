/// <summary>
/// 炼狱的子ID (C2SActivity.GroupDungeon.subid)
/// </summary>
public enum SubGroupDungeon
{
	S2C_GATHE_INFO = 2,
	S2C_KILL_COUNT = 3,
}

/// <summary>
/// 王城逃亡关卡状态
/// </summary>
public enum RELevelStatus
{
	FIGHTING,
	HOLD,
	NOT_OPEN,
}

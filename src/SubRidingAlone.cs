/// <summary>
/// 千里走单骑 (C2SActivity.RidingAlone) 和战神塔 (C2SActivity.MarsTower) 的子ID
/// </summary>
public enum SubRidingAlone
{
	QUERY_RESULT = 2,
	SELF_RESULT = 3,
	QUERY_UPDATE = 4,
	QUERY_RESP = 2,
	QUERY_SELF_RESP = 3,
	UPDATE = 4,
}

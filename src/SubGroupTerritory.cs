/// <summary>
/// 界主争霸的子ID (C2SActivity.GroupTerritory.subid)
/// </summary>
public enum SubGroupTerritory
{
	/// <summary>
	/// Values 2 to 7 are matched against subid, so keep them fixed.
	/// </summary>
	S2C_TERR_INFO_RESP = 2,
	S2C_RESET_AWARD_FLAG = 3,
	S2C_QUERY_RANK_RESP = 4,
	S2C_FLAG_INFO = 5,
	S2C_RESULT = 6,
	S2C_GROUP_SCORE_LIST = 7,
}

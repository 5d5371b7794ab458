/// <summary>
/// 战歌争霸的子ID (C2SActivity.Warlords.subid)
/// </summary>
public enum SubWarlords
{
	/// <summary>
	/// Values 2 to 9 are matched against subid; renumbering changes what each name means.
	/// </summary>
	S2C_OPEN_ACT_RESP = 2,
	S2C_ENTER_RESP = 3,
	S2C_QUERY_RANK_RESP = 4,
	S2C_TOTAL_SCORE = 5,
	S2C_MYSCORE = 6,
	S2C_PLAYER_RANK = 7,
	S2C_COMBO_COUNT = 8,
	S2C_KILL_BOSS = 9,
}

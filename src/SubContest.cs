/// <summary>
/// 擂台争霸的子ID (C2SActivity.ImperialContest.subid)
/// </summary>
public enum SubContest
{
	/// <summary>
	/// Values 2 to 10 are matched against subid, so renumbering changes which reply each name
	/// stands for.
	/// </summary>
	S2C_SUMARRY_RESP = 2,
	S2C_DAILY_MEDAL_RESP = 3,
	S2C_WEEK_MEDAL_RESP = 4,
	S2C_TRYOUT_RANK_RESP = 5,
	S2C_KNOCKOUT_RANK_RESP = 6,
	S2C_MY_SCORE = 7,
	S2C_TRYOUT_REMAIN_TIME = 8,
	S2C_READY_REMAIN_TIME = 9,
	S2C_FIGHT_REMAIN_TIME = 10,
}

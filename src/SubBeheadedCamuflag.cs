/// <summary>
/// 斩首占旗的子ID (C2SActivity.BeheadedCaptureFlag.subid): the number of the field that carries the part.
/// </summary>
public enum SubBeheadedCamuflag
{
	ENTER = 2,						// 进入 (请求)
	KILL_INFO = 3,					// 我的积分
	QUALIFYING_REMAIN_TIME = 4,		// 资格赛剩余时间
	READY_REMAIN_TIME = 5,			// 准备剩余时间
	QUALIFYING_RANK_REQ = 6,
	QUALIFYING_RANK = 7,			// 资格赛排行
	OCCUPATION_REQ = 8,
	OCCUPATION = 9,					// 占领排行
	SELF_OCCUPATION_REQ = 10,
	SELF_OCCUPATION = 11,			// 自己的占领排行
	WEEK_REQ = 12,
	WEEK = 13,						// 本周排行
	OCCUPATIONEND = 14,				// 结算
}

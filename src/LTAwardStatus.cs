/// <summary>
/// 限时奖励的领取状态
/// </summary>
public enum LTAwardStatus
{
	NOT_OPEN,
	CAN_RECEIVE,
	RECEIVED,
	TIME_OUT,
}

/// <summary>
/// 粮车的子ID (C2SActivity.Provender.subid): the server's replies
/// </summary>
public enum SubProvender
{
	S2C_CHOOSE_RESP = 9,
	S2C_ESCORT_RESP = 10,
	S2C_REFRESH_RESP = 11,
	S2C_APPEND_RESP = 12,
	S2C_INTERCEPT_INFO = 13,
	S2C_COMPLETE = 14,
	S2C_OVERDUE = 15,
	S2C_QUERY_RESP = 16,
}

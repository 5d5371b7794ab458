/// <summary>
/// 王城逃亡的子ID (C2SActivity.RoomEscape.subid)
/// </summary>
public enum SubRoomEscape
{
	QUERY_RESULT = 2,
	LEVEL_UPDATE = 3,
}

/// <summary>
/// 活动ID (the activity table's IDs) that the code names
/// </summary>
public enum ActivityEnum
{
	UI_ACTIVITY_TYPE_LOGIN = 43,
}

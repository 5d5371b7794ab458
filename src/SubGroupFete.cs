/// <summary>
/// 帮会祭祀的子ID (C2SActivity.GroupFete.subid)
/// </summary>
public enum SubGroupFete
{
	S2C_IKON_INFO = 2,
	S2C_RESET_COUNT = 3,
}

/// <summary>
/// 帮会祈福的类型 (C2SActivity.GroupPray.type)
/// </summary>
public enum SubGroupPray
{
	S2C_PRAY_DATA = 1,
	S2C_PRAY_DATE = 2,
}

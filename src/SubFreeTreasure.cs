/// <summary>
/// 乱斗战场的子ID (C2SActivity.FreeTreasure.subid)
/// </summary>
public enum SubFreeTreasure
{
	S2C_UPDATE = 2,
	S2C_LOAD_RANK = 3,
}

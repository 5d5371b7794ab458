/// <summary>
/// 玲珑神瓶的子ID (C2SActivity.PalaceTreasure.subid)
/// </summary>
public enum SubTreasure
{
	S2C_DRAW_AWARD = 2,
}

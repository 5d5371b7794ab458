/// <summary>
/// 王城保卫战的子ID (C2SActivity.KingDefence.subid)
/// </summary>
public enum SubKingDefence
{
	INFO = 2,
	SET_ITEM_CD = 3,
}

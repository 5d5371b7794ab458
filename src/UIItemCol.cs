/// <summary>
/// 排行行的列: the six columns of a rank row (CommonRankItem's lbl01 .. lbl06).
/// </summary>
public enum UIItemCol
{
	COL1,
	COL2,
	COL3,
	COL4,
	COL5,
	COL6,
}

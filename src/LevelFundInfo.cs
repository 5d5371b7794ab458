/// <summary>
/// 一种等级基金: its type (1, 2, ...), its price in ingots and its awards by level.
/// </summary>
public class LevelFundInfo
{
	public int type;
	public int amount;
	public LevelFundItemInfo[] levelFundItemInfo;
}

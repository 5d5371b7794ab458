/// <summary>
/// 等级基金的一档奖励: the gold (value) paid back when the player reaches level.
/// </summary>
public class LevelFundItemInfo
{
	public int level;
	public int value;
}

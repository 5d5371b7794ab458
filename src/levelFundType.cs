/// <summary>
/// 等级基金的类型: 0 not bought; a bought fund is its LevelFundInfo.type (1 and up)
/// </summary>
public enum levelFundType
{
	NO_BUY = 0,
}

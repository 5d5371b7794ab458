/// <summary>
/// 角色属性 (continued): more property types of BaseProperty changes.
/// </summary>
public enum ClientBaseProperty
{
	AMOUNT = 3,	// 元宝
	LEVEL_FUND_TYPE = 4,	// 购买的等级基金 (levelFundType)
}

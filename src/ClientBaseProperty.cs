/// <summary>
/// 角色属性 (continued): the property types of BaseProperty changes after PeProperty's.
/// </summary>
public enum ClientBaseProperty
{
	AMOUNT = 3,	// 元宝
	LEVEL_FUND_TYPE = 4,	// 购买的等级基金 (levelFundType)
}

using System.ComponentModel;

/// <summary>
/// 限时物品兑换 (GameConfig.time_limit_item_exchange)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class TimeLimitItemExchangeConfig
{
}

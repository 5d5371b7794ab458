using System.ComponentModel;

/// <summary>
/// 累计消费元宝 (GameConfig.cost_amount)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class TLCostAmountArrayConfig
{
}

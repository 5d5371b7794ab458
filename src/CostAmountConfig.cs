using System.ComponentModel;

/// <summary>
/// 消耗元宝返利 (GameConfig.cost_amount_award)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class CostAmountConfig
{
}

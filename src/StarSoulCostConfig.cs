using System.ComponentModel;

/// <summary>
/// 祈星消耗 (GameConfig.star_soul_cost)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class StarSoulCostConfig
{
}

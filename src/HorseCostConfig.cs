using System.ComponentModel;

/// <summary>
/// 坐骑培养消耗 (GameConfig.horse_cost)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class HorseCostConfig
{
}

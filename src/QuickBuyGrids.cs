using System.ComponentModel;

/// <summary>
/// 快速购买格子 (GameConfig.quick_buygrids_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class QuickBuyGrids
{
}

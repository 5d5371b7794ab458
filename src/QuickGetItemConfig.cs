using System.ComponentModel;

/// <summary>
/// 快速购买 (GameConfig.quick_get_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class QuickGetItemConfig
{
}

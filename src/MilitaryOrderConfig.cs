using System.ComponentModel;

/// <summary>
/// 军令 (GameConfig.military_order_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class MilitaryOrderConfig
{
}

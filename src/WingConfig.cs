using System.ComponentModel;

/// <summary>
/// 翅膀 (GameConfig.wing_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class WingConfig
{
}

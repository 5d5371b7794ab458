using System.ComponentModel;

/// <summary>
/// 跨服竞技场3v3 (GameConfig.cross_3v3_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class Cross3V3Config
{
}

using System.ComponentModel;

/// <summary>
/// 跨服竞技场1v1 (GameConfig.cross_1v1_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class Cross1V1Config
{
}

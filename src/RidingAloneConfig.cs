using System.ComponentModel;

/// <summary>
/// 千里走单骑 (GameConfig.riding_alone)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class RidingAloneConfig
{
}

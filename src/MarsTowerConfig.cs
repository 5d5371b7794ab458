using System.ComponentModel;

/// <summary>
/// 战神塔 (GameConfig.mars_tower)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class MarsTowerConfig
{
}

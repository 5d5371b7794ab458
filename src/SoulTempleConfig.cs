using System.ComponentModel;

/// <summary>
/// 战神殿配置 (GameConfig.soul_temple)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class SoulTempleConfig
{
}

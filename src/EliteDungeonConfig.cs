using System.ComponentModel;

/// <summary>
/// 精英副本 (GameConfig.elite_dungeon)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class EliteDungeonConfig
{
}

using System.ComponentModel;

/// <summary>
/// 帮会副本 (GameConfig.group_dungeon_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class GroupDungeonConfig
{
}

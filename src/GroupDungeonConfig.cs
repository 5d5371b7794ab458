/*
 * Holds the item IDs that can be gathered in the group dungeon.
 */
using System.ComponentModel;

/// <summary>
/// 帮会副本 (GameConfig.group_dungeon_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class GroupDungeonConfig
{
    [Description("采集物品ID")]
    public int[] GatherItems { get; set; }
}

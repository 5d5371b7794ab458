using System.ComponentModel;

/// <summary>
/// 帮会神树 (GameConfig.group_tree_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class GroupTreeConfig
{
}

using System.ComponentModel;

/// <summary>
/// 帮会祈福 (GameConfig.group_pray)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class GroupPrayConfig
{
}

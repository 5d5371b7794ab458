using System.ComponentModel;

/// <summary>
/// 帮会系统 (GameConfig.groupConfig)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class GroupConfig
{
}

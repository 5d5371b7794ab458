using System.ComponentModel;

/// <summary>
/// 帮会祭神配置 (GameConfig.group_fete)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class GroupFeteConfig
{
}

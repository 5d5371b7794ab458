using System.ComponentModel;

/// <summary>
/// 活跃度配置 (GameConfig.active)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class ActiveOptionConfig
{
}

using System.ComponentModel;

/// <summary>
/// 系统开放 (GameConfig.open_system)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class OpenSystemConfig
{
}

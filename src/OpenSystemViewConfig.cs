using System.ComponentModel;

/// <summary>
/// 系统开放提示 (GameConfig.open_system_view)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class OpenSystemViewConfig
{
}

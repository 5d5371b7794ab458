using System.ComponentModel;

/// <summary>
/// 月签到 (GameConfig.month_sign_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class MonthSignConfig
{
}

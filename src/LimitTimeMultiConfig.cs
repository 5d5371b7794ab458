using System.ComponentModel;

/// <summary>
/// 限时多倍配置 (GameConfig.limit_time_multi)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class LimitTimeMultiConfig
{
}

using System.ComponentModel;

/// <summary>
/// 限时活动通用配置 (GameConfig.tl_common_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class LimitTimeCommonConfig
{
}

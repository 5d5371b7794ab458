using System.ComponentModel;

/// <summary>
/// 限时礼包配置 (GameConfig.limit_time_gift)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class LimitTimeGiftConfig
{
}

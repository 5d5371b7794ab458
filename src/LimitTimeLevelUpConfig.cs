using System.ComponentModel;

/// <summary>
/// 限时冲级配置 (GameConfig.limit_time_levelup)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class LimitTimeLevelUpConfig
{
}

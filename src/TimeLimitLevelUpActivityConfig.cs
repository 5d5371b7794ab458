using System.ComponentModel;

/// <summary>
/// 限时冲级配置 (GameConfig.tl_levelup)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class TimeLimitLevelUpActivityConfig
{
}

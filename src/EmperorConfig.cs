using System.ComponentModel;

/// <summary>
/// 皇榜任务奖励倍率 (GameConfig.emperor_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class EmperorConfig
{
}

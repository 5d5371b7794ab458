using System.ComponentModel;

/// <summary>
/// 限时战斗力配置 (GameConfig.limit_time_fightvalue)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class LimitTimeFightValueConfig
{
}

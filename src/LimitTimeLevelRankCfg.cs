using System.ComponentModel;

/// <summary>
/// 等级排行榜 (GameConfig.limit_time_levelrank)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class LimitTimeLevelRankCfg
{
}

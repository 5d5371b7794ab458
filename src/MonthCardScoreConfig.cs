using System.ComponentModel;

/// <summary>
/// 月卡充值积分 (GameConfig.monthcardscore_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class MonthCardScoreConfig
{
}

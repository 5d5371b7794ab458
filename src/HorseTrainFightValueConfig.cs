using System.ComponentModel;

/// <summary>
/// 坐骑培养战斗力计算参数 (GameConfig.horse_train_fight_value_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class HorseTrainFightValueConfig
{
}

using System.ComponentModel;

/// <summary>
/// 坐骑培养步长 (GameConfig.horse_train_step)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class HorseTrainStepProperty
{
}

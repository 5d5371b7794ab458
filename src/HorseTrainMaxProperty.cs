using System.ComponentModel;

/// <summary>
/// 坐骑培养顶值 (GameConfig.horse_train_max)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class HorseTrainMaxProperty
{
}

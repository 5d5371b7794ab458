using System.ComponentModel;

/// <summary>
/// 单次充值返利 (GameConfig.single_pay)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class SinglePayConfig
{
}

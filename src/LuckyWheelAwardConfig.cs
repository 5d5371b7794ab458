using System.ComponentModel;

/// <summary>
/// 幸运大转盘 (GameConfig.lucky_wheel_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class LuckyWheelAwardConfig
{
}

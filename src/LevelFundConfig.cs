using System.ComponentModel;

/// <summary>
/// 等级基金 (GameConfig.levelfund_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class LevelFundConfig
{
}

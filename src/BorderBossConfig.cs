using System.ComponentModel;

/// <summary>
/// 边境boss (GameConfig.borderboss_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class BorderBossConfig
{
}

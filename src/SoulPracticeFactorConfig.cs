using System.ComponentModel;

/// <summary>
/// 战魂修炼属性参数 (GameConfig.soulpractice_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class SoulPracticeFactorConfig
{
}

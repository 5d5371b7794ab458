using System.ComponentModel;

/// <summary>
/// 战魂升级属性参数 (GameConfig.soullevelup_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class SoulLevelUpFactorConfig
{
}

using System.ComponentModel;

/// <summary>
/// 群雄逐鹿配置 (GameConfig.warlords_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class WarlordsConfig
{
}

using System.ComponentModel;

/// <summary>
/// 占星经验暴击 (GameConfig.star_cirt_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class StarCritConfig
{
}

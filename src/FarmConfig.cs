using System.ComponentModel;

/// <summary>
/// 农场 (GameConfig.farm_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class FarmConfig
{
}

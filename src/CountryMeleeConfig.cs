using System.ComponentModel;

/// <summary>
/// 三国混战 (GameConfig.country_melee)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class CountryMeleeConfig
{
}

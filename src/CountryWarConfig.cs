using System.ComponentModel;

/// <summary>
/// 国战 (GameConfig.country_war)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class CountryWarConfig
{
}

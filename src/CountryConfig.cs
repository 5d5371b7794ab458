using System.ComponentModel;

/// <summary>
/// 国家 (GameConfig.country)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class CountryConfig
{
}

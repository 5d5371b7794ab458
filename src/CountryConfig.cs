/*
 * Holds the king appearance entries as one expandable array property.
 */
using System.ComponentModel;

/// <summary>
/// 国家 (GameConfig.country)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class CountryConfig
{
    [Description("国王外观")]
    public KingAvatarConfig[] king_avatar { get; set; }
}

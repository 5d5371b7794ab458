using System.ComponentModel;

/// <summary>
/// 国王外观 (CountryConfig.king_avatar): the item whose look a king of the camp and occupation wears.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class KingAvatarConfig
{
    [Description("阵营")]
    public int camp { get; set; }
    [Description("职业")]
    public int occupation { get; set; }
    [Description("外观道具")]
    public int item_id { get; set; }
}

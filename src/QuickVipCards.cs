using System.ComponentModel;

/// <summary>
/// vip卡快速购买 (GameConfig.vip_cards_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class QuickVipCards
{
}

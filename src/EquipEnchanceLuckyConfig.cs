using System.ComponentModel;

/// <summary>
/// 装备强化祝福值 (GameConfig.equipEnchance_Lucky_config): the blessing (ClientItem.lucky) that fills
/// up at each star level, stars 0 first.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class EquipEnchanceLuckyConfig
{
    [Description("各星级的祝福值上限")]
    public int[] MaxLucky { get; set; }
}

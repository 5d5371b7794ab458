using System.ComponentModel;

/// <summary>
/// 装备强化祝福值 (GameConfig.equipEnchance_Lucky_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class EquipEnchanceLuckyConfig
{
}

using System.ComponentModel;

/// <summary>
/// 装备洗练消耗 (GameConfig.equip_random_cost): one reroll costs ItemCostCount of the item
/// ItemCostID and MoneyCost money.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class EquipRandomPropertyCostConfig
{
    [Description("消耗物品ID")]
    public int ItemCostID { get; set; }
    [Description("消耗物品数量")]
    public int ItemCostCount { get; set; }
    [Description("消耗铜钱")]
    public int MoneyCost { get; set; }
}

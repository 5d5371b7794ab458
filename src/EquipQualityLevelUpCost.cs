using System.ComponentModel;

/// <summary>
/// 品质提升消耗: raising an equipment of kind IK3 (ItemKind3) from Quality costs ItemCostCount of the
/// item ItemCostID and MoneyCost money.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class EquipQualityLevelUpCost
{
    [Description("装备类型")]
    public int IK3 { get; set; }
    [Description("当前品质")]
    public int Quality { get; set; }
    [Description("消耗物品ID")]
    public int ItemCostID { get; set; }
    [Description("消耗物品数量")]
    public int ItemCostCount { get; set; }
    [Description("消耗铜钱")]
    public int MoneyCost { get; set; }
}

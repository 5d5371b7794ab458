using System.ComponentModel;

/// <summary>
/// 装备品质提升消耗 (GameConfig.equip_quality): what raising the quality of an equipment costs, by its
/// kind and quality (MiscReference.GetMiscReferenceForQualityLeveUpCost finds the row).
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class EquipQualityLevelUpCostConfig
{
    [Description("消耗")]
    public EquipQualityLevelUpCost[] Costs { get; set; }
}

using System.ComponentModel;

/// <summary>
/// 装备品质影响强化 (GameConfig.equip_quality_affect): how much of an equipment's hold effects each
/// quality gives (ClientItem.GetHoldValue), in percent, quality 0 first.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class EquipQualityAffect
{
    [Description("各品质的持有属性比例")]
    public int[] HoldRate { get; set; }
}

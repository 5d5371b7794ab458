using System.ComponentModel;

/// <summary>
/// 装备品质提升消耗 (GameConfig.equip_quality)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class EquipQualityLevelUpCostConfig
{
}

using System.ComponentModel;

/// <summary>
/// 装备品质影响强化 (GameConfig.equip_quality_affect)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class EquipQualityAffect
{
}

using System.ComponentModel;

/// <summary>
/// 装备随机属性最大值 (GameConfig.equip_randompropertyvalue)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class EquipRandomFightValueConfig
{
}

using System.ComponentModel;

/// <summary>
/// 坐骑装备显示 (GameConfig.horse_equip_show)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class HorseEquipShowConfig
{
}

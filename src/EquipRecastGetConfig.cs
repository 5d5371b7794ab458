using System.ComponentModel;

/// <summary>
/// 装备重铸获得 (GameConfig.equip_recast_get)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class EquipRecastGetConfig
{
}

using System.ComponentModel;

/// <summary>
/// 坐骑装备 (GameConfig.horse_equips)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class HorseEquips
{
}

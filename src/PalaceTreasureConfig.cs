using System.ComponentModel;

/// <summary>
/// 皇宫夺宝 (GameConfig.palace_treasure_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class PalaceTreasureConfig
{
}

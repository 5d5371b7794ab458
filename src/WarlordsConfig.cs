/*
 * Holds the battlefield map IDs, one per tier in low, middle, high order, openable in a property
 * grid.
 */
using System.ComponentModel;

/// <summary>
/// 群雄逐鹿配置 (GameConfig.warlords_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class WarlordsConfig
{
    [Description("战场地图ID(低,中,高)")]
    public int[] MapIDs { get; set; }
}

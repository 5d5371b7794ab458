/*
 * Holds the boss's total health, per its Description, under the name TotalInfluence.
 */
using System.ComponentModel;

/// <summary>
/// 世界BOSS (GameConfig.world_boss)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class WorldBossConfig
{
    [Description("BOSS总血量")]
    public int TotalInfluence { get; set; }
}

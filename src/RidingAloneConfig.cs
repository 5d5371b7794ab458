/*
 * Holds the highest stage of each difficulty in one array, openable in a property grid.
 */
using System.ComponentModel;

/// <summary>
/// 千里走单骑 (GameConfig.riding_alone)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class RidingAloneConfig
{
    [Description("各难度的最高关卡")]
    public int[] MaxLevel { get; set; }
}

/*
 * Holds one flat set of role stat bonuses as integer properties, each labelled by its Description
 * and openable in a property grid; the same thirteen names appear as fields in ToyLevelUpConfig.
 */
using System.ComponentModel;

/// <summary>
/// 角色属性加成
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class RolePropertyConfig
{
    [Description("生命")]
    public int max_hp { get; set; }
    [Description("攻击")]
    public int atk { get; set; }
    [Description("防御")]
    public int def { get; set; }
    [Description("命中")]
    public int hit { get; set; }
    [Description("闪避")]
    public int dodge { get; set; }
    [Description("暴击")]
    public int crit { get; set; }
    [Description("抗暴")]
    public int crit_avoid { get; set; }
    /// <summary>
    /// Elemental stats come in wind, thunder and fire pairs of attack and defence.
    /// </summary>
    [Description("风攻")]
    public int wind_atk { get; set; }
    [Description("雷攻")]
    public int thunder_atk { get; set; }
    [Description("火攻")]
    public int fire_atk { get; set; }
    [Description("风防")]
    public int wind_def { get; set; }
    [Description("雷防")]
    public int thunder_def { get; set; }
    [Description("火防")]
    public int fire_def { get; set; }
}

/*
 * Holds the fight-value tables, each an int array that is read by position, so the order of its
 * entries must follow the level, star or quality scale it belongs to. On the ten-thousandths
 * scale, for example, 15000 means 1.5 times.
 */
using System.ComponentModel;

/// <summary>
/// 战斗力参数 (GameConfig.fight_value_config): ratios in ten-thousandths, indexed by level, star or
/// quality; toy_skill_param[i] belongs to the skill toy_skill_id[i].
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class FightValueParamConfig
{
    /// <summary>
    /// The seven star tables share one shape: an array with one ratio for each star level.
    /// </summary>
    [Description("贪狼星等级参数")]
    public int[] star_tanlang { get; set; }
    [Description("破军星等级参数")]
    public int[] star_pojun { get; set; }
    [Description("计都星等级参数")]
    public int[] star_jidu { get; set; }
    [Description("七杀星等级参数")]
    public int[] star_qisha { get; set; }
    [Description("罗睺星等级参数")]
    public int[] star_luohou { get; set; }
    [Description("紫微星等级参数")]
    public int[] star_ziwei { get; set; }
    [Description("廉贞星等级参数")]
    public int[] star_lianzhen { get; set; }
    [Description("宠物等级参数")]
    public int[] toy_level { get; set; }
    [Description("宠物星级参数")]
    public int[] toy_star { get; set; }
    [Description("宠物品质参数")]
    public int[] toy_quality { get; set; }
    [Description("宠物技能等级参数")]
    public int[] toy_skill_level { get; set; }
    /// <summary>
    /// Adding a skill means appending to both arrays, so that their lengths stay equal.
    /// </summary>
    [Description("宠物技能ID")]
    public int[] toy_skill_id { get; set; }
    [Description("宠物技能参数")]
    public int[] toy_skill_param { get; set; }
}

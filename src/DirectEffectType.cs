/*
 * Integer codes 0 to 13 for direct effects: damage of a given element, skill use, a maximum-HP
 * percentage, adding buffs to the target or to oneself, and movement such as charge, teleport,
 * retreat and pull.
 */
using UnityEngine;

/// <summary>
/// 直接作用的效果类型
/// </summary>
public class DirectEffectType
{
    [EditorEnum("无效果")]
    public const int None = 0;

    // 生命恢复
    [EditorEnum("伤害值", "+{0}伤害")]
    public const int HP = 1;

    // 雷伤害
    [EditorEnum("造成雷伤害", "+{0}雷伤害")]
    public const int ThunderDamage = 2;

    // 火伤害
    [EditorEnum("造成火伤害", "+{0}火伤害")]
    public const int FireDamage = 3;

    // 风伤害
    [EditorEnum("造成风伤害", "+{0}风伤害")]
    public const int WindDamage = 4;

    // 全系伤害
    [EditorEnum("造成全系伤害", "+{0}伤害")]
    public const int MultiDamage = 5;

    [EditorEnum("使用技能", "使用技能")]
    public const int UseSkill = 6;

    [EditorEnum("最大生命值百分比", "最大生命值百分比")]
    public const int MaxHPRate = 7;

    [EditorEnum("添加BUFF", "添加BUFF")]
    public const int AddBuff = 8;

    [EditorEnum("添加BUFF给自己", "添加BUFF给自己")]
    public const int AddBuff2Self = 9;

    /// <summary>
    /// From Assault onward, entries pass only a label, without the second display string that the
    /// damage entries carry.
    /// </summary>
    [EditorEnum("冲锋")]
    public const int Assault = 10;

    [EditorEnum("瞬移")]
    public const int Teleport = 11;

    [EditorEnum("撤退")]
    public const int Retreat = 12;

    [EditorEnum("拉人")]
    public const int Pull = 13;
}

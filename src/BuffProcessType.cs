/*
 * Integer codes for when a buff acts: always, on a timed tick, on skill use or when damaged.
 */
using UnityEngine;

public class BuffProcessType
{
    /// <summary>
    /// -2 lies outside the 0 to 3 range used by the process kinds below.
    /// </summary>
    public const int INVALID_TICK = -2;

    /// <summary>
    /// 一直生效的效果,始终生效
    /// </summary>
    [EditorEnumAttribute("一直作用")]
    public const int HOLD = 0;

    /// <summary>
    /// 根据时间跳动的效果，每隔一定时间执行
    /// </summary>
    [EditorEnumAttribute("定时生效")]
    public const int TICK = 1;

    /// <summary>
    /// 使用技能后生效,只针对技能判定,不计算cd
    /// </summary>
    [EditorEnumAttribute("使用技能时")]
    public const int USE_SKILL = 2;

    [EditorEnumAttribute("被伤害时")]
    public const int BE_DAMAGE = 3;
}

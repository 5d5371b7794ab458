/// <summary>
/// Buff触发条件类型
/// </summary>
public class BuffTriggerType
{
    /// <summary>
    /// The condition is measured either as a raw damage value (0) or as a percentage of maximum HP
    /// (1).
    /// </summary>
    [EditorEnum("伤害值")]
    public const int HurtValue = 0;

    [EditorEnum("最大生命值百分比")]
    public const int MaxHPRate = 1;
}

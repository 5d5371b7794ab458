using System.ComponentModel;

/// <summary>
/// 拦截奖励比例: Rate (ten-thousandths) applies up to the level gap LevelInterval.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class ProvenderInterceptRate
{
    [Description("等级区间")]
    public int LevelInterval { get; set; }
    [Description("奖励比例")]
    public int Rate { get; set; }
}

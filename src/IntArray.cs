using System.ComponentModel;

/// <summary>
/// 整数列表 (GameConfig.delta_level_exp, pickup_item_notice)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class IntArray
{
    [Description("数值")]
    public int[] value { get; set; }
}

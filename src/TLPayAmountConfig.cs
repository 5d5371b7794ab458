using System.ComponentModel;

/// <summary>
/// 一个充值档位: the accumulated payment that unlocks it.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class TLPayAmountConfig
{
    [Description("累计充值")]
    public int value { get; set; }
}

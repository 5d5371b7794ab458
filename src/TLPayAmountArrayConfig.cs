using System.ComponentModel;

/// <summary>
/// 限时充值 (GameConfig.tl_pay_amount, tl_pay_amount_n1): the reward steps in order.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class TLPayAmountArrayConfig
{
    [Description("充值档位")]
    public TLPayAmountConfig[] config { get; set; }
}

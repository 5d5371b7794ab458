using System.ComponentModel;

/// <summary>
/// 限时充值返现元宝 (GameConfig.tl_pay_backamount)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class TLPayBackAmountArrayConfig
{
}

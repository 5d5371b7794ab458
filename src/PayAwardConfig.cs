using System.ComponentModel;

/// <summary>
/// 充值奖励: a row whose members no client code reads.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class PayAwardConfig
{
}

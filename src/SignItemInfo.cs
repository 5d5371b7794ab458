using System.ComponentModel;

/// <summary>
/// 奖励物品: a row whose members no client code reads.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class SignItemInfo
{
}

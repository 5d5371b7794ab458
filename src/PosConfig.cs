using System.ComponentModel;

/// <summary>
/// 坐标: a row whose members no client code reads.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class PosConfig
{
}

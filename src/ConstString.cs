using System.ComponentModel;

/// <summary>
/// 服务端用到的字符串常量 (GameConfig.strings)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class ConstString
{
}

using System.ComponentModel;

/// <summary>
/// 杂项参数 (GameConfig.misc_factor)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class MiscFactorConfig
{
}

using System.ComponentModel;

/// <summary>
/// 衰减配置 (GameConfig.decline)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class DeclineConfig
{
}

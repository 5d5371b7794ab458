using System.ComponentModel;

/// <summary>
/// 御剑池 (GameConfig.sword_pool_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class SwordPoolConfig
{
}

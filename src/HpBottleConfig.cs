using System.ComponentModel;

/// <summary>
/// 血瓶配置 (GameConfig.hp_bottle)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class HpBottleConfig
{
}

using System.ComponentModel;

/// <summary>
/// 神兵 (GameConfig.godweapon_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class GodWeaponConfig
{
}

using System.ComponentModel;

/// <summary>
/// 血战长坂坡 (GameConfig.bloody_battle)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class BloodyBattleConfig
{
}

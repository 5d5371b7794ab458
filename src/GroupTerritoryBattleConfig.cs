using System.ComponentModel;

/// <summary>
/// 帮会领地战配置 (GameConfig.group_territory)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class GroupTerritoryBattleConfig
{
}

using System.ComponentModel;

/// <summary>
/// 关系相应配置 (GameConfig.relationship)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class RelationshipConfig
{
}

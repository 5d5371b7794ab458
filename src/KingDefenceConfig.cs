using System.ComponentModel;

/// <summary>
/// 汉帝守卫战 (GameConfig.king_defence)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class KingDefenceConfig
{
}

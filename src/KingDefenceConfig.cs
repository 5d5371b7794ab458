/*
 * Holds the king defence shop items as one expandable array property.
 */
using System.ComponentModel;

/// <summary>
/// 汉帝守卫战 (GameConfig.king_defence)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class KingDefenceConfig
{
    [Description("商店道具")]
    public KingDefenceStoreItem[] store { get; set; }
}

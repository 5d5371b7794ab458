using System.ComponentModel;

/// <summary>
/// 汉帝守卫战商店的一个道具: its cooldown after use.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class KingDefenceStoreItem
{
    [Description("冷却时间(毫秒)")]
    public int CD { get; set; }
}

using System.ComponentModel;

/// <summary>
/// 物品与数量: count of the item id (an award or a cost).
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class ItemsConfig
{
    [Description("物品ID")]
    public int id { get; set; }
    [Description("数量")]
    public int count { get; set; }
}

using System.ComponentModel;

/// <summary>
/// 丹药配方: what making one elixir costs, with its description and icon.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class PreciousMedicinesMake
{
    [Description("消耗物品ID")]
    public int cost_itemid { get; set; }
    [Description("消耗物品数量")]
    public int cost_itemcount { get; set; }
    [Description("消耗铜钱")]
    public int cost_money { get; set; }
    [Description("描述")]
    public string discription { get; set; }
    [Description("图标")]
    public string icon { get; set; }
}

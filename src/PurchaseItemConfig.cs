using System.ComponentModel;

/// <summary>
/// 网站团购配置
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class PurchaseItemConfig
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public PurchaseItemConfig()
    { }

    /// <summary>
    /// 原始金额
    /// </summary>
    [Description("原价")]
    public int old_amount { get; set; }
    /// <summary>
    /// 当前金额
    /// </summary>
    [Description("团购价格")]
    public int amount { get; set; }
    /// <summary>
    /// 团购数量
    /// </summary>
    [Description("团购个数")]
    public int num { get; set; }
    
    /// <summary>
    /// 物品id
    /// </summary>
    [Description("道具ID")]
    public int item_id { get; set; }

    /// <summary>
    /// CD时间
    /// </summary>
    [Description("冷却时间")]
    public int time { get; set; }


    
}

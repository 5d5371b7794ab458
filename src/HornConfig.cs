using System.ComponentModel;

/// <summary>
/// 小喇叭配置
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class HornConfig
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public HornConfig()
    { }

    /// <summary>
    /// 消耗道具ID
    /// </summary>
    [Description("消耗道具ID")]
    public int cost_item_id { get; set; }

    /// <summary>
    /// 消耗道具count
    /// </summary>
    [Description("消耗道具数量Count")]
    public int cost_item_count { get; set; }


}

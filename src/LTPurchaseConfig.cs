using System.ComponentModel;

/// <summary>
/// 论坛团购配置
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class LTPurchaseConfig
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public LTPurchaseConfig()
    { }

    /// <summary>
    /// 配置网站团购
    /// </summary>
    [Description("团购信息")]
    public PurchaseItemConfig[] data { get; set; }
    /// <summary>
    /// 提示
    /// </summary>
    [Description("温馨提示")]
    public string tip { get; set; }
}

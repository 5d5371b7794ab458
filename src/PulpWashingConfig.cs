using System.ComponentModel;

/// <summary>
/// 灵脉洗髓配置
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class PulpWashingConfig
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public PulpWashingConfig()
    { }

    /// <summary>
    /// 洗髓消耗元宝
    /// </summary>
    [Description("洗髓消耗元宝")]
    public int CostAmount { get; set; }

    /// <summary>
    /// 洗髓品质
    /// </summary>
    [Description("洗髓品质")]
    public string Quality { get; set; }

    /// <summary>
    /// 洗髓品质对应的颜色
    /// </summary>
    [Description("洗髓品质颜色")]
    public string QualityColor { get; set; }

    /// <summary>
    /// 洗髓品质对应的加成
    /// </summary>
    [Description("洗髓加成(万分比)")]
    public int Rate { get; set; }
}

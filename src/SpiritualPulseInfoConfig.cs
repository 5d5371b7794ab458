using System.ComponentModel;

/// <summary>
/// 灵脉/灵根信息配置
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class SpiritualPulseInfoConfig
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public SpiritualPulseInfoConfig()
    { }
    /// <summary>
    /// 灵脉名称
    /// </summary>
    [Description("灵脉名称")]
    public string Name { get; set; }
    /// <summary>
    /// 灵脉升级配置
    /// </summary>
    [Description("灵脉升级配置")]
    public SpiritualPulseLvUpConfig[] LvUp { get; set; }
    /// <summary>
    /// 丹药容量上限
    /// </summary>
    [Description("可吃丹药容量上限")]
    public int maxEatPreciousMedicines { get; set; }
}

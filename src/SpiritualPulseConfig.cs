using System.ComponentModel;

/// <summary>
/// 灵脉/灵根 配置 
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class SpiritualPulseConfig
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public SpiritualPulseConfig()
    { }

    /// <summary>
    /// 灵脉配置
    /// </summary>
    [Description("灵脉配置")]
    public SpiritualPulseInfoConfig[] Infos { get; set; }

    /// <summary>
    /// 灵脉洗髓配置
    /// </summary>
    [Description("灵脉洗髓配置")]
    public PulpWashingConfig[] PulpWashing { get; set; }

    /// <summary>
    /// 丹药配方
    /// </summary>
    [Description("丹药配方")]
    public PreciousMedicinesMake[] medicine_make_config { get; set; }
    /// <summary>
    /// 丹药效果
    /// </summary>
    [Description("丹药效果")]
    public PreciousMedicinesEffect[] medicine_effect_config { get; set; }

    /// <summary>
    /// 普通丹药回炉配置
    /// </summary>
    [Description("普通丹药回炉")]
    public PreciousMedicinesRecycle[] medicine_recycle_config { get; set; }

    /// <summary>
    /// 特殊丹药回炉配置
    /// </summary>
    [Description("特殊丹药回炉")]
    public PreciousMedicinesRecycle[] special_medicine_recycle_config { get; set; }
}

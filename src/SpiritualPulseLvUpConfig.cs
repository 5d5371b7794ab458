using System.ComponentModel;

/// <summary>
/// 灵根升级配置
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class SpiritualPulseLvUpConfig
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public SpiritualPulseLvUpConfig()
    { }

    /// <summary>
    /// 升级所需消耗道具
    /// </summary>
    [Description("升级消耗的道具")]
    public ItemsConfig[] CostItem { get; set; }

    /// <summary>
    /// 升级加成属性
    /// </summary>
    [Description("升级属性")]
    public RolePropertyConfig[] RoleProperty { get; set; }
}

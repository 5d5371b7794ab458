using System.ComponentModel;

/// <summary>
/// 祈福神殿按钮配置
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class BlessTempleBtnConfig
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public BlessTempleBtnConfig()
    { }

    /// <summary>
    /// 祈福提示
    /// </summary>
    [Description("祈福提示")]
    public string Tips { get; set; }
    /// <summary>
    /// 首次祈福提示
    /// </summary>
    [Description("首次祈福提示")]
    public string FirstTips { get; set; }
    /// <summary>
    /// 十连祈福提示
    /// </summary>
    [Description("十连祈福提示")]
    public string TenEvenPumpTips { get; set; }
    /// <summary>
    /// 元宝祈福免费次数
    /// </summary>
    [Description("祈福免费次数")]
    public int FreeCount { get; set; }
    /// <summary>
    /// 元宝祈福消耗
    /// </summary>
    [Description("元宝祈福消耗")]
    public int CostAmount { get; set; }
    /// <summary>
    /// 十连祈福消耗元宝
    /// </summary>
    [Description("十连祈福消耗元宝")]        
    public int TenEvenPumpCost { get; set; }
    /// <summary>
    /// 购买成功提示
    /// </summary>
    [Description("购买成功提示")]
    public string SuccessTips { get; set; }
    /// <summary>
    /// 购买的道具ID
    /// </summary>
    [Description("购买道具id")]
    public int ItemID { get; set; }
    /// <summary>
    /// 次数映射
    /// </summary>
    [Description("次数映射")]
    public BlessTempleCountConfig[] CountMap { get; set; }
}

using System.ComponentModel;

/// <summary>
/// 特殊的配置表
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class SpcecialSystemOpen
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public SpcecialSystemOpen()
    { }

    /// <summary>
    /// 元宝在线抽奖开关标记
    /// </summary>
    [Description("元宝在线抽奖开关标记")]
    public bool AmountOnlineLottery { get; set; }
    
    /// <summary>
    /// 礼包卡开关标记
    /// </summary>
    [Description("礼包卡开关标记")]
    public bool GiftCard { get; set; }

    /// <summary>
    /// 喇叭开关标记
    /// </summary>
    [Description("小喇叭开关标记")]
    public bool Horn { get; set; }

}

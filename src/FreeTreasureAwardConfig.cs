using System.ComponentModel;

/// <summary>
/// 夺宝积分排行配置
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class FreeTreasureAwardConfig
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public FreeTreasureAwardConfig()
    { }

    /// <summary>
    /// 积分榜最小名次(包含)
    /// </summary>
    [Description("积分榜最小名次(包含)")]
    public int MinRank { get; set; }
    /// <summary>
    /// 积分榜最大名次(不包含)
    /// </summary>
    [Description("积分榜最大名次(不包含)")]
    public int MaxRank { get; set; }
    /// <summary>
    /// 奖励道具
    /// </summary>
    [Description("奖励道具")]
    public SignItemInfo[] item { get; set; }
}

using System.ComponentModel;

/// <summary>
/// One item you can claim with points. need_value is the points it costs. item_id and item_count
/// are parallel arrays, so the same index gives one item and its quantity. amount and money are
/// extra ingot and money rewards on top of the items.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class TLPayBackIntegralRewardConfig
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public TLPayBackIntegralRewardConfig()
    { }

    /// <summary>
    /// 提示
    /// </summary>
    [Description("说明")]
    public string tip { get; set; }
    /// <summary>
    /// 该兑换物品所需积分
    /// </summary>
    [Description("需要积分")]
    public int need_value { get; set; }
    /// <summary>
    /// 奖励物品id
    /// </summary>
    [Description("奖励物品id")]
    public int[] item_id { get; set; }
    /// <summary>
    /// 奖励物品数量
    /// </summary>
    [Description("奖励物品count")]
    public int[] item_count { get; set; }
    /// <summary>
    /// 奖励金额
    /// </summary>
    [Description("奖励元宝")]
    public int amount { get; set; }
    /// <summary>
    /// 奖励金钱
    /// </summary>
    [Description("奖励money")]
    public int money { get; set; }
   
}

/// <summary>
/// Top-level settings that list every reward you can claim with points.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class TLPayBackIntegralConfig
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public TLPayBackIntegralConfig()
    { }

    /// <summary>
    /// 积分可以兑换的物品配置
    /// </summary>
    [Description("积分可以领取的奖励")]
     public TLPayBackIntegralRewardConfig[] config { get; set; }
}

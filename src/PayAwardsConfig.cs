using System.ComponentModel;

/// <summary>
/// 充值奖励配置
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class PayAwardsConfig
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public PayAwardsConfig()
    { }
    /// <summary>
    /// 充值奖励配置
    /// </summary>
    [Description("充值奖励配置")]
    public PayAwardConfig[] award { get; set; }
}


/// <summary>
/// 首充奖励配置
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class FirstPayAwardConfig
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public FirstPayAwardConfig()
    { }
    /// <summary>
    /// 首充奖励配置
    /// </summary>
    [Description("首充奖励配置")]
    public ItemsConfig[] award { get; set; }
}

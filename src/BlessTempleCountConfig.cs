using System.ComponentModel;

/// <summary>
/// 祈福神殿次数配置
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class BlessTempleCountConfig
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public BlessTempleCountConfig()
    { }

    /// <summary>
    /// 祈福次数
    /// </summary>
    [Description("祈福次数")]
    public int Count { get; set; }
    /// <summary>
    /// 道具几率配置
    /// </summary>
    [Description("道具几率配置")]
    public ItemsConfig[] ItemRate { get; set; }
    
}

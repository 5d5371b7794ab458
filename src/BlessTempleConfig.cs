using System.ComponentModel;

/// <summary>
/// 祈福神殿相关配置
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class BlessTempleConfig
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public BlessTempleConfig()
    { }

    /// <summary>
    /// 祈福神殿按钮配置
    /// </summary>
    [Description("祈福神殿按钮信息")]
    public BlessTempleBtnConfig[] Btn { get; set; }
    /// <summary>
    /// 温馨提示
    /// </summary>
    [Description("温馨提示")]
    public string WarmPrompt { get; set; }

}

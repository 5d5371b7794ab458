using System.ComponentModel;

/// <summary>
/// 应用宝充值档次奖励配置
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class YingYongBaoAwardItem
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public YingYongBaoAwardItem()
    { }
    /// <summary>
    /// 奖励ID
    /// </summary>
    [Description("奖励ID")]
    public int awardid { get; set; }

    /// <summary>
    /// 奖励
    /// </summary>
    [Description("奖励道具")]
    public SignItemInfo[] item { get; set; }
}

/// <summary>
/// Top-level settings for the recharge-tier rewards. Each entry in award pairs an awardid with its
/// items. The reward goes out by mail, using mail_title and mail_content as the subject and body.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class YingYongBaoAwardConfig
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public YingYongBaoAwardConfig()
    { }
    /// <summary>
    /// 奖励
    /// </summary>
    [Description("奖励")]
    public YingYongBaoAwardItem[] award { get; set; }
    /// <summary>
    /// 邮件标题
    /// </summary>
    [Description("邮件标题")]
    public string mail_title { get; set; }
    /// <summary>
    /// 邮件内容
    /// </summary>
    [Description("邮件内容")]
    public string mail_content { get; set; }
}

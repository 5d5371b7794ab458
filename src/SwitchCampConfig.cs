using System.ComponentModel;

/// <summary>
/// 转国配置
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class SwitchCampConfig
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public SwitchCampConfig()
    { }

    /// <summary>
    /// 扣元宝数
    /// </summary>
    [Description("转国家扣除元宝数")]
    public int cost_amount { get; set; }
    /// <summary>
    /// 每日最大允许转国人数
    /// </summary>
    [Description("每日最多允许转国人数")]
    public int day_switch_limit { get; set; }
    /// <summary>
    /// 转国失败原因-邮件标题
    /// </summary>
    [Description("转国失败邮件标题")]
    public string switch_camp_fail_mail_caption { get; set; }

        /// <summary>
        /// 转国失败原因-邮件内容-由于转国操作时玩家在线
        /// </summary>
        [Description("由于转国操作时玩家在线转国失败邮件内容")]
    public string online_switch_camp_fail_mail { get; set; }
        /// <summary>
        /// 转国失败原因-邮件内容-有帮会
        /// </summary>
        [Description("有帮会转国失败邮件内容")]
    public string ingroup_switch_camp_fail_mail { get; set; }
        /// <summary>
        /// 转国失败原因-邮件内容-国王
        /// </summary>
        [Description("国王转国失败邮件内容")]
    public string king_switch_camp_fail_mail { get; set; }
        /// <summary>
        /// 转国失败原因-邮件内容-候选人
        /// </summary>
        [Description("候选人转国失败邮件内容")]
    public string candidate_switch_camp_fail_mail { get; set; }

}

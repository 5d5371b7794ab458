using System.ComponentModel;

/// <summary>
/// 夺宝配置
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class FreeTreasureConfig
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public FreeTreasureConfig()
    { }

    /// <summary>
    /// 夺宝地图REFID
    /// </summary>
    [Description("夺宝地图REFID")]
    public int TreasureMapRefId { get; set; }
    /// <summary>
    /// 夺宝积分排行
    /// </summary>
    [Description("夺宝积分榜相关")]
    public FreeTreasureAwardConfig[] Rank { get; set; }
    /// <summary>
    /// 参与奖励
    /// </summary>
    [Description("参与奖励")]
    public SignItemInfo[] JoinAward { get; set; }
    /// <summary>
    /// 参与奖励邮件标题
    /// </summary>
    [Description("参与奖邮件标题")]
    public string JoinMailTitle { get; set; }
    /// <summary>
    /// 参与奖励邮件内容
    /// </summary>
    [Description("参与奖邮件内容")]
    public string JoinMailContent { get; set; }
    /// <summary>
    /// 邮件标题
    /// </summary>
    [Description("邮件标题")]
    public string MailTitle { get; set; }
    /// <summary>
    /// 邮件内容
    /// </summary>
    [Description("邮件内容")]
    public string MailContent { get; set; }
    /// <summary>
    /// 夺宝活动介绍
    /// </summary>
    [Description("活动介绍")]
    public string Introduce { get; set; }
    /// <summary>
    /// 夺宝活动显示奖励
    /// </summary>
    [Description("活动显示奖励")]
    public SignItemInfo[] ShowAward { get; set; }
    /// <summary>
    /// 玩家随机复活点
    /// </summary>
    [Description("玩家随机复活点")]
    public PosConfig[] Pos { get; set; }
    /// <summary>
    /// 击杀玩家获得积分
    /// </summary>
    [Description("击杀玩家积分")]
    public int KillPlayerScore { get; set; }
    /// <summary>
    /// 击杀BOSS获得积分
    /// </summary>
    [Description("击杀Boss积分")]
    public int KillBossScore { get; set; }
    /// <summary>
    /// 击杀对应物件得分
    /// </summary>
    [Description("对应地图物件积分")]
    public MapObjectScoreConfig[] MapObjScore { get; set; }
    /// <summary>
    /// 怪物刷新提示
    /// </summary>
    [Description("怪物刷新提示")]
    public string UpdateBossTip { get; set; }
    /// <summary>
    /// 怪物刷新间隔
    /// </summary>
    [Description("怪物刷新时间(秒)")]
    public int UpdateBossTick { get; set; }
    /// <summary>
    /// 宝箱刷新间隔
    /// </summary>
    [Description("宝箱刷新时间(秒)")]
    public int UpdateBoxTick { get; set; }
    /// <summary>
    /// 积分排行榜前三公告提示
    /// </summary>
    [Description("前三公告提示")]
    public string AnnounceTip { get; set; }
    /// <summary>
    /// 击杀奖励
    /// </summary>
    [Description("击杀boss奖励")]
    public SignItemInfo[] KillBossAward { get; set; }
    /// <summary>
    /// 击杀Boss邮件标题
    /// </summary>
    [Description("击杀Boss邮件标题")]
    public string KillBossMailTitle { get; set; }
    /// <summary>
    /// 击杀Boss邮件内容
    /// </summary>
    [Description("击杀Boss邮件内容")]
    public string KillBossMailContent { get; set; }
}

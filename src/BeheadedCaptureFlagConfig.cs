using System.ComponentModel;

/// <summary>
/// 斩将夺旗
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class BeheadedCaptureFlagConfig
{

    /// <summary>
    /// 构造函数
    /// </summary>
    public BeheadedCaptureFlagConfig()
	{ }

    /// <summary>
    /// 斩将夺旗第一阶段配置
    /// </summary>
    [Description("斩将夺旗第一阶段配置")]
    public BeheadedCaptureFlag1[] First { get; set; }

    /// <summary>
    /// 斩将夺旗第二阶段配置
    /// </summary>
    [Description("斩将夺旗第二阶段配置")]
    public BeheadedCaptureFlag2[] Second { get; set; }
}

/// <summary>
/// 斩将夺旗(第一阶段:进入)配置
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class BeheadedCaptureFlag1
{

    /// <summary>
    /// 构造函数
    /// </summary>
    public BeheadedCaptureFlag1()
    { }


    /// <summary>
    /// 资格赛持续时间(单位:秒)
    /// </summary>
    [Description("资格赛持续时间(单位秒)")]
    public int QualifyingTime { get; set; }

    /// <summary>
    /// 玩家随机复活点(根据随机数选择)
    /// </summary>
    [Description("玩家随机复活点")]
    public PosConfig[] RelivePos { get; set; }

    /// <summary>
    /// 死亡惩罚(单位:秒)
    /// </summary>
    [Description("死亡惩罚(单位秒)")]
    public int DeathPenalty { get; set; }

    /// <summary>
    /// 地图ID
    /// </summary>
    [Description("地图ID")]
    public int MapID { get; set; }

    /// <summary>
    /// 参与奖(所有参与活动的人都有)
    /// </summary>
    [Description("参与奖励")]
    public BeheadedCaptureFlagRank[] Award { get; set; }

    /// <summary>
    /// 邮件标题
    /// </summary>
    [Description("邮件标题")]
    public string Title { get; set; }

    /// <summary>
    /// 邮件内容
    /// </summary>
    [Description("邮件内容")]
    public string Content { get; set; }

}

/// <summary>
/// 斩将夺旗资格赛名次奖励
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class BeheadedCaptureFlagRank
{

    /// <summary>
    /// 构造函数
    /// </summary>
    public BeheadedCaptureFlagRank() 
	{}

    /// <summary>
    /// 名次-最小名次(包含)
    /// </summary>
    [Description("排名-最小名次(包含)")]
    public int MinRank { get; set; }

    /// <summary>
    /// 名次-最大名次(不包含)
    /// </summary>
    [Description("排名-最大名次(不包含)")]
    public int MaxRank { get; set; }

    /// <summary>
    /// 战力加成(万分比)
    /// </summary>
    [Description("加成比例(万分比)")]
    public int Rate { get; set; }

}



/// <summary>
/// 斩将夺旗(第二阶段:正式开始)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class BeheadedCaptureFlag2
{

    /// <summary>
    /// 构造函数
    /// </summary>
    public BeheadedCaptureFlag2() 
    {}

    /// <summary>
    /// 职业赛准备时间(单位:秒)
    /// </summary>
    [Description("职业赛准备时间(单位秒)")]
    public int ReadyTime { get; set; }

    /// <summary>
    /// 职业赛战斗时间(单位:秒)
    /// </summary>
    [Description("职业赛战斗时间(单位秒)")]
    public int FightTime { get; set; }

    /// <summary>
    /// 死亡惩罚(单位:秒)
    /// </summary>
    [Description("死亡惩罚(单位秒)")]
    public int DeathPenalty { get; set; }


    /// <summary>
    /// 每个阵营参与人数
    /// </summary>
    [Description("每个阵营参与人数")]
    public int PlayerCount { get; set; }

    /// <summary>
    /// 怪物死亡对应得到的Buff
    /// </summary>
    [Description("怪物死亡对应得到的Buff")]
    public BeheadedCaptureFlag2NPC[] npcs { get; set; }

    /// <summary>
    /// 地图ID
    /// </summary>
    [Description("地图ID")]
    public int MapID { get; set; }

    /// <summary>
    /// 战斗出生点
    /// </summary>
    [Description("战斗出生点，阵营点")]
    public PosConfig[] FightPos { get; set; }

    /// <summary>
    /// 死亡复活点
    /// </summary>
    [Description("死亡复活点")]
    public PosConfig[] DeathPos { get; set; }

    /// <summary>
    /// 阵营奖劢（不包括职业第一名）
    /// </summary>
    [Description("阵营奖劢（不包括职业第一名）")]
    public ItemsConfig[] Award { get; set; }

    /// <summary>
    /// 前三奖劢
    /// </summary>
    [Description("排名前三奖劢")]
    public ItemsConfig[] ThreeAward { get; set; }

    /// <summary>
    /// 职业第一奖劢
    /// </summary>
    [Description("职业第一奖劢")]
    public ItemsConfig[] NumberoneAward { get; set; }

    /// <summary>
    /// 职业排名第一奖励邮件标题
    /// </summary>
    [Description("职业排名第一奖励邮件标题")]
    public string Title { get; set; }

    /// <summary>
    /// 职业排名第一奖励邮件内容
    /// </summary>
    [Description("职业排名第一奖励邮件内容")]
    public string Content { get; set; }

    /// <summary>
    /// 排名前三邮件标题
    /// </summary>
    [Description("排名前三邮件标题")]
    public string ThreeTitle { get; set; }

    /// <summary>
    /// 排名前三邮件内容
    /// </summary>
    [Description("排名前三邮件内容")]
    public string ThreeContent { get; set; }

    /// <summary>
    /// 职业排名每名玩家（除了职业第一）奖励邮件标题
    /// </summary>
    [Description("职业排名每名玩家（除了职业第一）奖励邮件标题")]
    public string TitleEvery { get; set; }

    /// <summary>
    /// 职业排名每名玩家（除了职业第一）奖励邮件内容
    /// </summary>
    [Description("职业排名每名玩家（除了职业第一）励邮件内容")]
    public string ContentEvery { get; set; }

    /// <summary>
    /// 职业第一和总排名第一得到的Buff
    /// </summary>
    [Description("职业第一和总排名第一得到的Buff")]
    public int Buff { get; set; }

    /// <summary>
    /// 怪物刷新间隔
    /// </summary>
    [Description("怪物刷新时间(秒)")]
    public int UpdateBossTick { get; set; }

    /// <summary>
    /// 宝箱刷新间隔
    /// </summary>
    [Description("宝箱刷新时间(秒)")]
    public int UpdateFlagTick { get; set; }

    /// <summary>
    /// 旗帜被夺提示语
    /// </summary>
    [Description("旗帜被夺提示语")]
    public string GetFlagTip { get; set; }
    /// <summary>
    /// 刷新旗帜提示语
    /// </summary>
    [Description("刷新旗帜提示语")]
    public string UpdateFlagTip { get; set; }
    /// <summary>
    /// 刷新怪物提示语
    /// </summary>
    [Description("怪物刷新提示")]
    public string UpdateBossTip { get; set; }

    /// <summary>
    /// 旗帜Buff
    /// </summary>
    [Description("旗帜Buff")]
    public int FlagBuff { get; set; }
   
}

/// <summary>
/// 斩将夺旗怪物配置
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class BeheadedCaptureFlag2NPC
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public BeheadedCaptureFlag2NPC()
    { }

    /// <summary>
    /// 怪物对应的ID
    /// </summary>
    [Description("怪物ID")]
    public int ID { get; set; }

    /// <summary>
    /// 怪物死亡对应得到的Buff
    /// </summary>
    [Description("Buff")]
    public int Buff { get; set; }

    /// <summary>
    /// 是否转移
    /// </summary>
    [Description("是否转移")]
    public bool Transfer { get; set; }
}

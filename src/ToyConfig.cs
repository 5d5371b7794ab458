using System.ComponentModel;

/// <summary>
/// 宠物升级材料配置
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class ToyLevelupMetrail
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public ToyLevelupMetrail()
    { }

    /// <summary>
    /// 物品Id
    /// </summary>
    [Description("物品Id")]
    public int ItemId { get; set; }
    /// <summary>
    /// 可以兑换的经验
    /// </summary>
    [Description("可以兑换的经验")]
    public int OutExp { get; set; }
}

/// <summary>
/// 宠物技能学习配置
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class ToySkillLearnConfig
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public ToySkillLearnConfig()
    { }

    /// <summary>
    /// 技能学习后的释放权值
    /// </summary>
    [Description("技能学习后的释放权值")]
    public int castRate { get; set; }
    /// <summary>
    /// 可以学习的技能ID
    /// </summary>
    [Description("可以学习的技能ID")]
    public int skillID { get; set; }
    /// <summary>
    /// 可以学习的技能权值
    /// </summary>
    [Description("可以学习的技能权值")]
    public int skillRate { get; set; }
    /// <summary>
    /// 升级需要的经验
    /// </summary>
    [Description("升级需要的经验")]
    public int[] levelUpNeedExp { get; set; }
    /// <summary>
    /// 升级需要的元宝
    /// </summary>
    [Description("升级需要的元宝")]
    public int[] levelUpNeedAmount { get; set; }
    /// <summary>
    /// 技能等级对应返还技能丹数量
    /// </summary>
    [Description("技能等级对应返还技能丹数量")]
    public int[] toySkillExpToSkillItemCount { get; set; }
    /// <summary>
    /// 对应的技能书ID
    /// </summary>
    [Description("对应的技能书ID")]
    public int skillBookItemId { get; set; }
    /// <summary>
    /// 最大技能等级
    /// </summary>
    [Description("最大技能等级")]
    public int maxSkillLevel { get; set; }
}

/// <summary>
/// 宠物配置
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class ToyConfig
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public ToyConfig()
    { }

    /// <summary>
    /// 升级材料(宠物等级和宠物技能通用)
    /// </summary>
    [Description("升级材料(宠物等级和宠物技能通用)")]
    public ToyLevelupMetrail[] metrail { get; set; }
    /// <summary>
    /// 星级对应的宠物最大等级
    /// </summary>
    [Description("星级对应的宠物最大等级")]
    public int[] starMaxLevel { get; set; }
    /// <summary>
    /// 宠物技能学习列表
    /// </summary>
    [Description("宠物技能学习列表")]
    public ToySkillLearnConfig[] skillConfig { get; set; }
    /// <summary>
    /// 初始宠物ID
    /// </summary>
    [Description("初始宠物ID")]
    public int firstToyRef { get; set; }
    /// <summary>
    /// 技能丹ID
    /// </summary>
    [Description("技能丹ID")]
    public int toySkillItem { get; set; }
    /// <summary>
    /// 宠物放生对应返还物品Id
    /// </summary>
    [Description("宠物放生对应返还物品Id")]
    public int toyRemoveItemId { get; set; }
    /// <summary>
    /// 宠物放生等级对应返还物品数量
    /// </summary>
    [Description("宠物放生等级对应返还物品Count")]
    public int[] toyRemoveLevelBack { get; set; }
    /// <summary>
    /// 宠物放生星级对应返还物品数量
    /// </summary>
    [Description("宠物放生星级对应返还物品Count")]
    public int[] toyRemoveStarBack { get; set; }
    /// <summary>
    /// 宠物放生品质对应返还物品数量
    /// </summary>
    [Description("宠物放生品质对应返还物品Count")]
    public int[] toyRemoveQualityBack { get; set; }
}

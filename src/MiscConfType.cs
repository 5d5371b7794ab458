/*
 * Ids for miscellaneous configuration tables, each tagged with an editor label that names what the
 * table configures. The tables cover equipment upgrade chances and costs, skill repointing, the
 * little assistant, VIP data, level gift packs, mount and wing advancement properties, soul stone
 * costs, and base rewards for many activities and cross-server arenas. DEFAULR, 0, is labelled as
 * an invalid configuration, so 0 does not select a real table.
 */
using UnityEngine;

/// <summary>
/// 杂项属性
/// </summary>
public class MiscConfType
{
    // 默认
    [EditorEnum("无效配置配置")]
    public const int DEFAULR = 0;

    // 随机等级提升概率
    [EditorEnum("随机等级提升概率")]
    public const int EQUIP_RANDOM_LEVELUP_PER = 2;

    // 洗点
    [EditorEnum("洗点配置")]
    public const int SKILL_REPOINT = 3;

    // 强化消耗元宝
    [EditorEnum("强化消耗元宝配置")]
    public const int EQUIP_ENCHANCE_AMOUNT_COST = 4;

    // 小助手
    [EditorEnum("小助手")]
    public const int LITTLE_ASSISTANT = 5;

    // vip数据
    [EditorEnum("vip数据")]
    public const int VIP = 6;

    // 装备强化消耗
    [EditorEnum("装备强化消耗")]
    public const int EQUIP_ENCHANCE_COST = 7;

    // 答题基准奖励
    [EditorEnum("答题等级基准奖励")]
    public const int QUESTION_AWARD = 8;

    // 等级礼包
    [EditorEnum("等级奖励礼包")]
    public const int LEVEL_GIFTBAG = 9;

    // 草船借箭基准奖励
    [EditorEnum("草船借箭基准奖励")]
    public const int BOAT_ARROW = 10;

    // 押运粮草基准奖励
    [EditorEnum("押运粮草基准奖励")]
    public const int PROVENDER = 11;

    /// <summary>
    /// Values run without gaps from 2 to 28, and 1 is never assigned, so of the ids 0 to 28 only 1
    /// matches no constant.
    /// </summary>
    [EditorEnum("帮会神树奖励配置")]
    public const int GROUP_TREE = 12;
    
    // 帮会领地战基准奖励
    [EditorEnum("帮会领地战基准奖励")]
    public const int GROUP_TERRITORY = 13;
    
    // 坐骑进阶属性
    [EditorEnum("坐骑进阶属性")]
    public const int HORSE_ADVANCE_PROPERTY = 14;

    // 坐骑装备升级参数
    [EditorEnum("坐骑装备升级参数")]
    public const int HORSE_EQUIP_PARAM = 15;
    
    // 群雄逐鹿 参与奖
    [EditorEnum("群雄逐鹿参与奖")]
    public const int WARLORDS_FINAL_AWARD = 16;

    // 御前比武基准奖励
    [EditorEnum("御前比武基准奖励")]
    public const int IMPERIAL_CONTEST_AWARD = 17;

    /// <summary>
    /// Wing data is split across three tables: advancement (18), star level (19) and the small
    /// steps from advancement level 9 to 10 (28).
    /// </summary>
    [EditorEnum("翅膀进阶属性")]
    public const int WING_ADVANCE_PROPERTY = 18;

    //翅膀星级属性
    [EditorEnum("翅膀星级属性")]
    public const int WING_STAR_PROPERTY = 19;

    // 魂石
    [EditorEnum("魂石强化消耗")]
    public const int SOULSTONE_UPGRADE_COST = 20;

    // 国战排名行会奖励
    [EditorEnum("国战排名基准奖励")]
    public const int Country_War_Rank_AWARD = 21;

    // 国战官职奖励
    [EditorEnum("国战官职基准奖励")]
    public const int Country_War_OP_AWARD = 22;

    // 跨服1V1基准奖励
    [EditorEnum("跨服竞技场1v1基准奖励")]
    public const int CROSS_1V1_AWARD = 23;

    // 跨服3V3基准奖励
    [EditorEnum("跨服竞技场3v3基准奖励")]
    public const int CROSS_3V3_AWARD = 24;

    // 混战基准奖励
    [EditorEnum("混战基准奖励")]
    public const int Country_Melee_AWARD = 25;

    // 斩将夺旗基准奖励
    [EditorEnum("斩将夺旗基准奖励")]
    public const int BEHEADED_CAPTUREFLAG_AWARD = 26;

    //坐骑仙化属性
    [EditorEnum("坐骑仙化属性")]
    public const int HORSE_RISHI_PROPERTY = 27;

    // 9阶升10阶小阶属性
    [EditorEnum("9阶升10阶小阶属性")]
    public const int WING_SMALL_ADVANCE_PROPERTY = 28;
}

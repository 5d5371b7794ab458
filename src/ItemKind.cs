/*
 * Classifies items at three levels as int constants: ItemKind1 holds broad categories, ItemKind2
 * middle categories and ItemKind3 fine kinds. In ItemKind2 and ItemKind3, the first EditorEnum
 * argument names a constant of a higher level, which ties each kind to a parent. For example,
 * ItemKind3.ITEM_EXP (100) points to ItemKind2.ITEM_EXP (7), which points to ItemKind1.EXP (3).
 * ItemKind3.GetEquipPartName turns an equipment slot kind into text through ErrorCodes, and a few
 * alias constants give second names to existing values.
 */
using UnityEngine;

/// <summary>
/// 物品大类型
/// </summary>
public class ItemKind1
{
    [EditorEnum("装备")]
    public const int EQUIP = 0;

    [EditorEnum("道具")]
    public const int ITEM = 1;

    [EditorEnum("铜钱")]
    public const int MONEY = 2;

    [EditorEnum("经验")]
    public const int EXP = 3;

    [EditorEnum("荣誉")]
    public const int HONOUR = 4;

    [EditorEnum("帮项")]
    public const int CONTRIBUTION = 5;

    [EditorEnum("声望")]
    public const int REPUTATION = 6;
}

/// <summary>
/// 物品中类
/// </summary>
public class ItemKind2
{
    /// <summary>
    /// Values do not follow parent order: EQUIP_SOUL is 11, although it shares the EQUIP parent
    /// with 0 and 1. A value range alone therefore does not identify the parent.
    /// </summary>
    [EditorEnum(ItemKind1.EQUIP, "防具")]
    public const int EQUIP_PROTECTION = 0;

    [EditorEnum(ItemKind1.EQUIP, "武器")]
    public const int EQUIP_ARMS = 1;

    [EditorEnum(ItemKind1.EQUIP, "战魂装备")]
    public const int EQUIP_SOUL = 11;

    /// <summary>
    /// ITEM_CANUSE through ITEM_MISC (2 to 5) share the ItemKind1.ITEM parent, while each of the
    /// five kinds after them maps one-to-one onto a single ItemKind1 category.
    /// </summary>
    [EditorEnum(ItemKind1.ITEM, "可使用道具")]
    public const int ITEM_CANUSE = 2;

    [EditorEnum(ItemKind1.ITEM, "任务道具")]
    public const int ITEM_QUEST = 3;

    [EditorEnum(ItemKind1.ITEM, "属性升级材料")]
    public const int ITEM_EQUIP_MATERIAL = 4;

    [EditorEnum(ItemKind1.ITEM, "杂物")]
    public const int ITEM_MISC = 5;

    [EditorEnum(ItemKind1.MONEY, "铜钱")]
    public const int ITEM_MONEY = 6;

    [EditorEnum(ItemKind1.EXP, "经验")]
    public const int ITEM_EXP = 7;

    [EditorEnum(ItemKind1.HONOUR, "荣誉")]
    public const int ITEM_HONOUR = 8;

    [EditorEnum(ItemKind1.CONTRIBUTION, "帮贡")]
    public const int ITEM_CONTRIBUTION = 9;

    [EditorEnum(ItemKind1.REPUTATION, "声望")]
    public const int ITEM_REPUTATION = 10;

    // The names the item tip (ItemTipUI) gives some kinds.
    public const int Material = ITEM_EQUIP_MATERIAL;	// 材料
}

/// <summary>
/// 物品小类型
/// </summary>
public class ItemKind3
{
    /// <summary>
    /// Equipment slot kinds occupy 0 to 11, but GetEquipPartName names only 0 through 9, so fashion
    /// (10) and soul stone (11) reach its default and get an empty string.
    /// </summary>
    [EditorEnum(ItemKind1.EQUIP, "头盔")]
    public const int EQUIP_PROTECTION_HEAD = 0;

    [EditorEnum(ItemKind1.EQUIP, "项链")]
    public const int EQUIP_PROTECTION_NECK = 1;

    [EditorEnum(ItemKind1.EQUIP, "护肩")]
    public const int EQUIP_PROTECTION_SHOULDER = 2;

    [EditorEnum(ItemKind1.EQUIP, "衣服")]
    public const int EQUIP_PROTECTION_BODY = 3;

    [EditorEnum(ItemKind1.EQUIP, "腰带")]
    public const int EQUIP_PROTECTION_BELT = 4;

    [EditorEnum(ItemKind1.EQUIP, "护腕")]
    public const int EQUIP_PROTECTION_FOREARM = 5;

    [EditorEnum(ItemKind1.EQUIP, "戒指")]
    public const int EQUIP_PROTECTION_RING = 6;

    [EditorEnum(ItemKind1.EQUIP, "鞋子")]
    public const int EQUIP_PROTECTION_CRUS = 7;

    [EditorEnum(ItemKind1.EQUIP, "挂饰")]
    public const int EQUIP_PROTECTION_DECOR = 8;

    [EditorEnum(ItemKind2.EQUIP_ARMS, "武器")]
    public const int EQUIP_ARMS_WEAPON = 9;

    [EditorEnum(ItemKind1.EQUIP, "时装")]
    public const int EQUIP_AV = 10;

    [EditorEnum(ItemKind1.EQUIP, "魂石")]
    public const int EQUIP_SOULSTONE = 11;

    /// <summary>
    /// MAX_EQUIP equals the last slot value itself, 11, so the equipment slot kinds span 0 to
    /// MAX_EQUIP inclusive.
    /// </summary>
    public const int MAX_EQUIP = EQUIP_SOULSTONE;

    /// <summary>
    /// The battle-soul equipment kinds 12 to 14 take ItemKind2.EQUIP_SOUL as their parent argument
    /// rather than an ItemKind1 value.
    /// </summary>
    [EditorEnum(ItemKind2.EQUIP_SOUL, "战魂武器")]
    public const int EQUIP_SOUL_WEAPON = 12;

    [EditorEnum(ItemKind2.EQUIP_SOUL, "战魂铠甲")]
    public const int EQUIP_SOUL_BODY = 13;

    [EditorEnum(ItemKind2.EQUIP_SOUL, "战魂兵书")]
    public const int EQUIP_SOUL_BOOK = 14;

    public const int MAX_CASTSOUL = 4;

    /// <summary>
    /// Usable item kinds run without gaps from 20 to 36, so 15 to 19 are unassigned in this class.
    /// </summary>
    [EditorEnum(ItemKind2.ITEM_CANUSE, "宝箱")]
    public const int ITEM_CANUSE_BOX = 20;

    [EditorEnum(ItemKind2.ITEM_CANUSE, "传送卷轴")]
    public const int ITEM_CANUSE_TELPORT_SCROLL = 21;

    [EditorEnum(ItemKind2.ITEM_CANUSE, "藏宝图")]
    public const int ITEM_CANUSE_TREASURY = 22;

    [EditorEnum(ItemKind2.ITEM_CANUSE, "VIP道具")]
    public const int ITEM_CANUSE_VIP = 23;

    [EditorEnum(ItemKind2.ITEM_CANUSE, "魂玉")]
    public const int ITEM_CANUSE_SOUL_STONE = 24;

    [EditorEnum(ItemKind2.ITEM_CANUSE, "战魂令")]
    public const int ITEM_CANUSE_SOUL_TOKEN = 25;

    [EditorEnum(ItemKind2.ITEM_CANUSE, "技能点道具")]
    public const int ITEM_CANUSE_SKILL_POINT = 26;

    [EditorEnum(ItemKind2.ITEM_CANUSE, "多倍经验卡")]
    public const int ITEM_CANUSE_EXP_CARD = 27;

    [EditorEnum(ItemKind2.ITEM_CANUSE, "其它")]
    public const int ITEM_CANUSE_OTHER = 28;

    [EditorEnum(ItemKind2.ITEM_CANUSE, "军令道具")]
    public const int ITEM_CANUSE_TOKEN = 29;

    [EditorEnum(ItemKind2.ITEM_CANUSE, "血瓶道具")]
    public const int ITEM_CANUSE_BOTTLE = 30;

    [EditorEnum(ItemKind2.ITEM_CANUSE, "增益道具")]
    public const int ITEM_CANUSE_STRONGER = 31;

    [EditorEnum(ItemKind2.ITEM_CANUSE, "角色改名卡")]
    public const int ITEM_CANUSE_PLAYERRENAMECARD = 32;

    [EditorEnum(ItemKind2.ITEM_CANUSE, "宠物碎片")]
    public const int ITEM_CANUSE_TOY_PIECE = 33;

    [EditorEnum(ItemKind2.ITEM_CANUSE, "帮会改名卡")]
    public const int ITEM_CANUSE_GROUPRENAMECARD = 34;

    [EditorEnum(ItemKind2.ITEM_CANUSE, "宠物技能书")]
    public const int ITEM_CANUSE_TOY_SKILL_BOOK = 35;

    [EditorEnum(ItemKind2.ITEM_CANUSE, "战魂装备碎片")]
    public const int ITEM_CANUSE_SOUL_EQUIP_PIECE = 36;

    /// <summary>
    /// Quest kinds take 50 and 51; material kinds start at 60.
    /// </summary>
    [EditorEnum(ItemKind2.ITEM_QUEST, "任务需要物品")]
    public const int ITEM_QUEST_NORMAL = 50;

    [EditorEnum(ItemKind2.ITEM_QUEST, "其它")]
    public const int ITEM_QUEST_OTHER = 51;

    [EditorEnum(ItemKind2.ITEM_EQUIP_MATERIAL, "强化石")]
    public const int ITEM_EQUIP_MATERIAL_ENCHASE = 60;

    [EditorEnum(ItemKind2.ITEM_EQUIP_MATERIAL, "锻造石")]
    public const int ITEM_EQUIP_MATERIAL_QUALITY = 61;

    [EditorEnum(ItemKind2.ITEM_EQUIP_MATERIAL, "洗练石")]
    public const int ITEM_EQUIP_MATERIAL_REFINE = 62;

    [EditorEnum(ItemKind2.ITEM_EQUIP_MATERIAL, "占星灵石")]
    public const int ITEM_EQUIP_MATERIAL_STAR = 63;

    [EditorEnum(ItemKind2.ITEM_EQUIP_MATERIAL, "战魂灵石")]
    public const int ITEM_EQUIP_MATERIAL_SOUL = 64;

    [EditorEnum(ItemKind2.ITEM_EQUIP_MATERIAL, "魂器灵石")]
    public const int ITEM_EQUIP_MATERIAL_SOUL_EQUIP = 65;

    [EditorEnum(ItemKind2.ITEM_EQUIP_MATERIAL, "其它")]
    public const int ITEM_EQUIP_MATERIAL_OTHER = 67;

    /// <summary>
    /// This entry carries the same 魂玉 label as ITEM_CANUSE_SOUL_STONE (24), but has a different
    /// value and parent, so the two are distinct kinds.
    /// </summary>
    [EditorEnum(ItemKind2.ITEM_EQUIP_MATERIAL, "魂玉")]
    public const int ITEM_EQUIP_MATERIAL_SOUL_STONE = 68;


    /* 坐骑 start */

    /// <summary>
    /// 坐骑进阶材料
    /// </summary>
    [EditorEnum(ItemKind2.ITEM_EQUIP_MATERIAL, "进阶丹")]
    public const int ITEM_HORSE_ADVANCE_METETAL = 69;

    /// <summary>
    /// 坐骑装备材料
    /// </summary>
    [EditorEnum(ItemKind2.ITEM_EQUIP_MATERIAL, "汗血晶石")]
    public const int ITEM_HORSE_EQUIP_METERAL = 70;

    /* 坐骑 end */

    /// <summary>
    /// 装备合成材料
    /// </summary>
    [EditorEnum(ItemKind2.ITEM_EQUIP_MATERIAL, "装备合成")]
    public const int ITEM_EQUIP_METERAL_COMPOSE = 71;

    /// <summary>
    /// 翅膀进阶材料
    /// </summary>
    [EditorEnum(ItemKind2.ITEM_EQUIP_MATERIAL, "化羽石")]
    public const int ITEM_EQUIP_METERAL_WING = 72;

    /// <summary>
    /// 神兵淬炼材料
    /// </summary>
    [EditorEnum(ItemKind2.ITEM_EQUIP_MATERIAL, "九天玄铁")]
    public const int ITEM_EQUIP_METERAL_GODWEAPON = 73;

    /// <summary>
    /// 魂石升级材料
    /// </summary>
    [EditorEnum(ItemKind2.ITEM_EQUIP_MATERIAL, "锻魂石")]
    public const int ITEM_EQUIP_METERAL_SOULSTONE = 74;

    /// <summary>
    /// Although these names start with ITEM_MISC, values 75 to 79 are tagged with the
    /// ITEM_EQUIP_MATERIAL parent, so by the attribute they group with materials rather than with
    /// the ITEM_MISC kinds from 80.
    /// </summary>
    [EditorEnum(ItemKind2.ITEM_EQUIP_MATERIAL, "丹药")]
    public const int ITEM_MISC_PRECIOUSMEDICINES = 75;

    [EditorEnum(ItemKind2.ITEM_EQUIP_MATERIAL, "天意石")]
    public const int ITEM_MISC_SPIRITUALPULSE_MATERIAL = 76;

    [EditorEnum(ItemKind2.ITEM_EQUIP_MATERIAL, "草药")]
    public const int ITEM_MISC_HERBS = 77;

    [EditorEnum(ItemKind2.ITEM_EQUIP_MATERIAL, "星魄石")]
    public const int ITEM_MISC_STARSOUL = 78;

    [EditorEnum(ItemKind2.ITEM_EQUIP_MATERIAL, "炼魂石")]
    public const int ITEM_MISC_CHAINSOUL = 79;

    [EditorEnum(ItemKind2.ITEM_MISC, "洗髓丹")]
    public const int ITEM_MISC_SKILL_REPOINT = 80;

    [EditorEnum(ItemKind2.ITEM_MISC, "其它")]
    public const int ITEM_MISC_OTHER = 81;

    /// <summary>
    /// ITEM_EQUIP_MATERIAL_COMBINE (82) is tagged with the ITEM_MISC parent, whatever its prefix
    /// suggests.
    /// </summary>
    [EditorEnum(ItemKind2.ITEM_MISC, "进阶符")]
    public const int ITEM_EQUIP_MATERIAL_COMBINE = 82;

    [EditorEnum(ItemKind2.ITEM_MISC, "收集物")]
    public const int ITEM_MISC_COLLECTION = 83;

    [EditorEnum(ItemKind2.ITEM_MISC, "飞鸽传书")]
    public const int ITEM_MISC_HORN = 84;

    /// <summary>
    /// Kinds 99 to 103 each form a single chain up to ItemKind1; for example, ITEM_HONOUR 101
    /// points to ItemKind2.ITEM_HONOUR 8, which points to ItemKind1.HONOUR 4.
    /// </summary>
    [EditorEnum(ItemKind2.ITEM_MONEY, "铜钱")]
    public const int ITEM_MONEY = 99;

    [EditorEnum(ItemKind2.ITEM_EXP, "经验")]
    public const int ITEM_EXP = 100;

    [EditorEnum(ItemKind2.ITEM_HONOUR, "荣誉")]
    public const int ITEM_HONOUR = 101;

    [EditorEnum(ItemKind2.ITEM_CONTRIBUTION, "帮贡")]
    public const int ITEM_CONTRIBUTION = 102;

    [EditorEnum(ItemKind2.ITEM_REPUTATION, "声望")]
    public const int ITEM_REPUTATION = 103;

    /// <summary>
    /// Returns text for slot kinds 0 to 9 from ErrorCodes.GetText, each case reading the ErrorCodes
    /// entry of the same name. Any other value returns string.Empty, for example the fashion kind
    /// 10 or a usable kind such as 20, so an empty result marks a kind without a slot name.
    /// </summary>
    public static string GetEquipPartName(int kind)
    {
        switch (kind)
        {
            case ItemKind3.EQUIP_PROTECTION_HEAD:
                return ErrorCodes.GetText(ErrorCodes.EQUIP_PROTECTION_HEAD);
            case ItemKind3.EQUIP_PROTECTION_NECK:
                return ErrorCodes.GetText(ErrorCodes.EQUIP_PROTECTION_NECK);
            case ItemKind3.EQUIP_PROTECTION_SHOULDER:
                return ErrorCodes.GetText(ErrorCodes.EQUIP_PROTECTION_SHOULDER);
            case ItemKind3.EQUIP_PROTECTION_BODY:
                return ErrorCodes.GetText(ErrorCodes.EQUIP_PROTECTION_BODY);
            case ItemKind3.EQUIP_PROTECTION_BELT:
                return ErrorCodes.GetText(ErrorCodes.EQUIP_PROTECTION_BELT);
            case ItemKind3.EQUIP_PROTECTION_FOREARM:
                return ErrorCodes.GetText(ErrorCodes.EQUIP_PROTECTION_FOREARM);
            case ItemKind3.EQUIP_PROTECTION_RING:
                return ErrorCodes.GetText(ErrorCodes.EQUIP_PROTECTION_RING);
            case ItemKind3.EQUIP_PROTECTION_CRUS:
                return ErrorCodes.GetText(ErrorCodes.EQUIP_PROTECTION_CRUS);
            case ItemKind3.EQUIP_PROTECTION_DECOR:
                return ErrorCodes.GetText(ErrorCodes.EQUIP_PROTECTION_DECOR);
            case ItemKind3.EQUIP_ARMS_WEAPON:
                return ErrorCodes.GetText(ErrorCodes.EQUIP_ARMS_WEAPON);
            default:
                return string.Empty;
        }
    }

    // The names the item tip (ItemTipUI) gives some kinds.
    public const int RenameCard = ITEM_CANUSE_PLAYERRENAMECARD;		// 改名卡
    /// <summary>
    /// An alias holds the same value as its source, so GroupRenameCard is 34 and EQUIP_COMPOSE is
    /// 71; one switch cannot list an alias and its source as separate cases, because C# rejects
    /// duplicate case labels.
    /// </summary>
    public const int GroupRenameCard = ITEM_CANUSE_GROUPRENAMECARD;	// 公会改名卡
    public const int EQUIP_COMPOSE = ITEM_EQUIP_METERAL_COMPOSE;		// 装备合成
    /// <summary>
    /// SOUL is 25, the value of ITEM_CANUSE_SOUL_TOKEN, and has no link in value to the
    /// EQUIP_SOUL_* kinds 12 to 14.
    /// </summary>
    public const int SOUL = ITEM_CANUSE_SOUL_TOKEN;					// 战魂令: exchanged for a companion
}

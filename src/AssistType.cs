/// <summary>
/// 小助手分类
/// </summary>
public class AssistType
{
    /// <summary>
    /// None is 0, so an int field left at its default reads as no assistant type; the remaining
    /// values count up by one from 1 to 41 with no gaps.
    /// </summary>
    [EditorEnum("无")]
    public const int None = 0;

    [EditorEnum("剧情副本")]
    public const int StroyDungeon = 1;

    [EditorEnum("精英副本")]
    public const int EliteDungeon = 2;

    [EditorEnum("千线走单骑")]
    public const int RidingAlone = 3;

    [EditorEnum("守卫汉帝")]
    public const int KingDefence = 4;

    [EditorEnum("世界BOSS")]
    public const int WorldBoss = 5;

  

    /// <summary>
    /// Because these are const fields, C# copies their values into every referencing assembly at
    /// compile time, so renumbering an entry only takes effect where callers are recompiled.
    /// </summary>
    [EditorEnum("竞技场")]
    public const int OfflineArena = 6;

    [EditorEnum("离线竞技场")]
    public const int OnlineArena = 7;

    [EditorEnum("离线经验")]
    public const int OfflineExp = 8;

    /// <summary>
    /// EquipEnhance, EquipQuality and EquipRefine take the consecutive values 9, 10 and 11, in the
    /// same order as their labels for strengthening, forging and refining.
    /// </summary>
    [EditorEnum("装备强化")]
    public const int EquipEnhance = 9;

    [EditorEnum("装备锻造")]
    public const int EquipQuality = 10;

    [EditorEnum("装备洗炼")]
    public const int EquipRefine = 11;

    [EditorEnum("战魂培养")]
    public const int SoulTrain = 12;

    [EditorEnum("占星")]
    public const int Star = 13;

    [EditorEnum("技能升级")]
    public const int SkillLevelUp = 14;

    [EditorEnum("迷宫寻宝")]
    public const int Maze = 15;

    [EditorEnum("试炼之地")]
    public const int Hang = 16;

    [EditorEnum("答题")]
    public const int Question = 17;

    [EditorEnum("血战长坂坡")]
    public const int BloodyBattle = 18;

    [EditorEnum("草船借箭")]
    public const int BoatArrow = 19;

    [EditorEnum("Boss选择")]
    public const int BossSelect = 20;

    [EditorEnum("皇榜任务")]
    public const int EmperorTask = 21;

    [EditorEnum("皇宫夺宝")]
    public const int PalaceTreasure = 22;

    [EditorEnum("群雄逐鹿")]
    public const int Warlords = 23;

    [EditorEnum("装备进阶")]
    public const int EquipConvert = 24;

    [EditorEnum("押运粮草")]
    public const int Provender = 25;

    [EditorEnum("天书")]
    public const int SkyBook = 26;

    [EditorEnum("战神塔")]
    public const int MarsTower = 27;

    [EditorEnum("御前比武")]
    public const int ImperialContest = 28;

    // 坐骑培养
    [EditorEnum("坐骑培养")]
    public const int Horse = 29;

    // 翅膀培养
    [EditorEnum("羽翼培养")]
    public const int Wing = 30;

    [EditorEnum("御剑池")]
    public const int SwordPool = 31;

    /// <summary>
    /// GodWeapon (32) and GodWeaponStonLevelUp (33) are separate entries, each with its own label.
    /// </summary>
    [EditorEnum("神兵淬炼")]
    public const int GodWeapon = 32;

    // 魂石升级
    [EditorEnum("魂石升级")]
    public const int GodWeaponStonLevelUp = 33;

    // 国战
    [EditorEnum("国战")]
    public const int CountryWar = 34;

    // 混战
    [EditorEnum("三国争霸")]
    public const int CountryMelee = 35;

    // 灵脉充灵
    [EditorEnum("灵脉系统")]
    public const int SpiritualPulse = 36;

    [EditorEnum("丹药服用")]
    public const int MedicinesEated = 37;

    [EditorEnum("灵兽密境")]
    public const int RoomEscape = 38;

    [EditorEnum("宠物")]
    public const int Toy = 39;

    [EditorEnum("自由夺宝")]
    public const int FreeTreasure = 40;

    /// <summary>
    /// BeheadedCaptureFlag, 41, is the highest value, so the next entry that keeps the run
    /// contiguous is 42.
    /// </summary>
    [EditorEnum("斩将夺旗")]
    public const int BeheadedCaptureFlag = 41;
}

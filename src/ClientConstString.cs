/*
 * Holds client text templates, each a format string with numbered placeholders.
 * ExpandableObjectConverter lets a property editor expand the object and label each entry with its
 * Description.
 */
using System.ComponentModel;

/// <summary>
/// 客户端用到的字符串常量 (GameConfig.client_strings): format strings whose {0}, {1} the callers fill.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class ClientConstString
{
    [Description("藏宝图:进入副本 {0}玩家 {1}副本")]
    public string TreasuryEnterDungeon { get; set; }
    [Description("藏宝图:出现副本之门 {0}玩家 {1}地图")]
    public string TreasurySpawnDungeonDoor { get; set; }
    [Description("藏宝图:获得稀有奖励 {0}玩家")]
    public string TreasuryGetRareReward { get; set; }
    [Description("藏宝图:召唤怪物 {0}怪物")]
    public string TreasuryCallNormalMonstor { get; set; }
    [Description("藏宝图:接到任务 {0}任务")]
    public string TreasuryAccepQuest { get; set; }
    /// <summary>
    /// The success and failure texts both take the player as {0}, so the outcome chooses the
    /// property, not the argument.
    /// </summary>
    [Description("赠送月卡成功 {0}玩家")]
    public string PresenteMonthCardTips { get; set; }
    [Description("赠送月卡失败 {0}玩家")]
    public string PresenteMonthCardFailTips { get; set; }
}

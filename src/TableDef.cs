/*
 * Declares row layouts for configuration tables. Each struct pairs a selector field with generic
 * parameter slots named p1, p2 and so on. FieldDefAttribute on each instance field gives the
 * column a label and a number. On the selector it also names a type, such as MiscConfType, and
 * passes two true flags. The static int members are the selectable IDs. The KeyDef attributes
 * stacked on each one are the only place the code says what label and value type a slot takes
 * under that ID. QuestGroupAccess instead marks one constant with EditorEnum.
 */
using EditorDef;

/// <summary>
/// Row with a short selector and thirteen slots: p1 to p11 are ints, and p12 and p13 are strings
/// whose attributes carry 120 instead of 60.
/// </summary>
public struct MiscConfig
{
    [FieldDefAttribute("对话功能", 100, "MiscConfType", true, true)]
    public short MiscID;
    [FieldDefAttribute("参数", 60, "int")]
    public int p1;
    [FieldDefAttribute("参数", 60, "int")]
    public int p2;
    [FieldDefAttribute("参数", 60, "int")]
    public int p3;
    [FieldDefAttribute("参数", 60, "int")]
    public int p4;
    [FieldDefAttribute("参数", 60, "int")]
    public int p5;
    [FieldDefAttribute("参数", 60, "int")]
    public int p6;
    [FieldDefAttribute("参数", 60, "int")]
    public int p7;
    [FieldDefAttribute("参数", 60, "int")]
    public int p8;
    [FieldDefAttribute("参数", 60, "int")]
    public int p9;
    [FieldDefAttribute("参数", 60, "int")]
    public int p10;
    [FieldDefAttribute("参数", 60, "int")]
    public int p11;
    [FieldDefAttribute("参数", 120, "string")]
    public string p12;
    [FieldDefAttribute("参数", 120, "string")]
    public string p13;

	/// <summary>
	/// Each KeyDef names its slot by its first argument, and C# reflection does not promise
	/// attribute order, so these stacks need not follow slot order. Here p1 to p5 hold the chances
	/// of adding three, two or one level, of no change, and of dropping one level; the member's
	/// value 2 is the ID.
	/// </summary>
	[KeyDef("p5", "降一级成功概率", "int")]
    [KeyDef("p3", "加1级成功概率", "int")]
    [KeyDef("p4", "不加成功概率", "int")]
    [KeyDef("p1", "加3级成功概率", "int")]
    [KeyDef("p2", "加2级成功概率", "int")]
	public static int EQUIP_RANDOM_LEVELUP_PER = 2;
	/// <summary>
	/// p1 is typed Item rather than int, so it refers to an item; p2 gives how many are needed.
	/// </summary>
	[KeyDef("p1", "需要物品ID", "Item")]
    [KeyDef("p2", "物品数量", "int")]
	public static int SKILL_REPOINT = 3;
	[KeyDef("p1", "消耗的元宝数", "int")]
	public static int EQUIP_ENCHANCE_AMOUNT_COST = 4;
    /// <summary>
    /// Labels p1 to p11 plus the string slot p13 for a privilege description, and leaves p12
    /// unlabeled. ID 6 is declared before 5, so the numeric value, not the declaration position,
    /// identifies a function.
    /// </summary>
    [KeyDef("p4", "千里走单骑次数", "int")]
    [KeyDef("p3", "竞技场次数", "int")]
    [KeyDef("p5", "扫荡打折", "int")]
    [KeyDef("p6", "军令每天额外购买次数", "int")]
    [KeyDef("p2", "需要成长值", "int")]
    [KeyDef("p8", "神兵淬炼CD递减", "int")]
    [KeyDef("p9", "神兵加速消耗递减", "int")]
    [KeyDef("p10", "商城元宝打折", "int")]
    [KeyDef("p11", "扫荡立即结束", "int")]
    [KeyDef("p13", "特权说明", "string")]
    [KeyDef("p7", "摇钱树额外次数", "int")]
    [KeyDef("p1", "vip等级", "int")]
	public static int VIP = 6;
    /// <summary>
    /// Uses all thirteen slots. The four outputs sit in p4, p6, p8 and p10, each followed by its
    /// star count. p1 and p2 take the types AssistCategory and AssistType, and p12 and p13 hold a
    /// name and a summary.
    /// </summary>
    [KeyDef("p3", "等级", "int")]
    [KeyDef("p4", "产出1", "Item")]
    [KeyDef("p5", "星数", "int")]
    [KeyDef("p6", "产出2", "Item")]
    [KeyDef("p7", "星数", "int")]
    [KeyDef("p8", "产出3", "Item")]
    [KeyDef("p9", "星数", "int")]
    [KeyDef("p10", "产出4", "Item")]
    [KeyDef("p2", "助手类型", "AssistType")]
    [KeyDef("p11", "星数", "int")]
    [KeyDef("p12", "名称", "string")]
    [KeyDef("p13", "摘要", "string")]
    [KeyDef("p1", "助手分类", "AssistCategory")]
	public static int LITTLE_ASSISTANT = 5;
    /// <summary>
    /// p1 is the equipment enhancement level. p2 to p5 are the copper, ingot and item costs, and p6
    /// and p7 are the chances of gaining one or two points.
    /// </summary>
    [KeyDef("p3", "消耗元宝", "int")]
    [KeyDef("p4", "消耗物品ID", "int")]
    [KeyDef("p5", "消耗物品数量", "int")]
    [KeyDef("p6", "1点成功概率", "int")]
    [KeyDef("p7", "2点成功概率", "int")]
    [KeyDef("p2", "消耗铜钱", "int")]
    [KeyDef("p1", "装备强化等级等级", "int")]
	public static int EQUIP_ENCHANCE_COST = 7;
    /// <summary>
    /// Level-keyed reward: p1 is the player level, with base experience in p2 and base copper in
    /// p3.
    /// </summary>
    [KeyDef("p2", "等级基准经验", "int")]
    [KeyDef("p3", "等级基准铜钱", "int")]
    [KeyDef("p1", "答题玩家等级", "int")]
	public static int QUESTION_AWARD = 8;
    /// <summary>
    /// p1 is the player level, followed by six item and count pairs: p2 and p3, p4 and p5, and so
    /// on up to p12 and p13.
    /// </summary>
    [KeyDef("p13", "数量", "int")]
    [KeyDef("p12", "道具id6", "Item")]
    [KeyDef("p11", "数量", "int")]
    [KeyDef("p1", "玩家等级", "int")]
    [KeyDef("p9", "数量", "int")]
    [KeyDef("p8", "道具id4", "Item")]
    [KeyDef("p7", "数量", "int")]
    [KeyDef("p6", "道具id3", "Item")]
    [KeyDef("p5", "数量", "int")]
    [KeyDef("p10", "道具id5", "Item")]
    [KeyDef("p4", "道具id2", "Item")]
    [KeyDef("p3", "数量", "int")]
    [KeyDef("p2", "道具id1", "Item")]
	public static int LEVEL_GIFTBAG = 9;
    /// <summary>
    /// Same three-slot shape as QUESTION_AWARD but with p2 and p3 swapped: copper in p2, experience
    /// in p3.
    /// </summary>
    [KeyDef("p1", "借箭玩家等级", "int")]
    [KeyDef("p3", "等级基准经验", "int")]
    [KeyDef("p2", "等级基准铜钱", "int")]
	public static int BOAT_ARROW = 10;
    /// <summary>
    /// p1 is the level, and p2 to p4 are base copper, experience and honour.
    /// </summary>
    [KeyDef("p3", "等级基准经验", "int")]
    [KeyDef("p4", "等级基准荣誉", "int")]
    [KeyDef("p2", "等级基准铜钱", "int")]
    [KeyDef("p1", "粮草玩家等级", "int")]
	public static int PROVENDER = 11;
    /// <summary>
    /// The labels on p1 and p2 tell designers not to change them. Rewards fill p3 to p7, and the
    /// item reward's ID in p6 comes before its count in p7.
    /// </summary>
    [KeyDef("p3", "荣誉奖励", "int")]
    [KeyDef("p4", "经验奖励", "int")]
    [KeyDef("p5", "铜钱奖励", "int")]
    [KeyDef("p2", "神树等级,策划勿改", "int")]
    [KeyDef("p1", "pl等级,策划勿改", "int")]
    [KeyDef("p7", "物品奖励数量", "int")]
    [KeyDef("p6", "物品奖励ID", "int")]
	public static int GROUP_TREE = 12;
    /// <summary>
    /// p2 to p4 follow the PROVENDER order. p5 to p12 are four item ID and count pairs, with each
    /// ID in the odd slot.
    /// </summary>
    [KeyDef("p1", "帮会领地战玩家等级", "int")]
    [KeyDef("p3", "等级基准经验", "int")]
    [KeyDef("p4", "等级基准荣誉", "int")]
    [KeyDef("p5", "物品奖励ID", "int")]
    [KeyDef("p6", "物品奖励数量", "int")]
    [KeyDef("p7", "物品奖励ID", "int")]
    [KeyDef("p12", "物品奖励数量", "int")]
    [KeyDef("p11", "物品奖励ID", "int")]
    [KeyDef("p10", "物品奖励数量", "int")]
    [KeyDef("p9", "物品奖励ID", "int")]
    [KeyDef("p8", "物品奖励数量", "int")]
    [KeyDef("p2", "等级基准铜钱", "int")]
	public static int GROUP_TERRITORY = 13;
    /// <summary>
    /// Attribute block: p1 to p7 are max HP, attack, defense, hit, dodge, crit and crit resistance.
    /// p8 to p10 are wind, water and fire attack, and p11 to p13 are wind, water and fire defense.
    /// WING_ADVANCE_PROPERTY, WING_STAR_PROPERTY and HORSE_RISHI_PROPERTY use the same slot order.
    /// </summary>
    [KeyDef("p13", "火系防御", "int")]
    [KeyDef("p12", "水系防御", "int")]
    [KeyDef("p11", "风系防御", "int")]
    [KeyDef("p10", "火系攻击", "int")]
    [KeyDef("p9", "水系攻击", "int")]
    [KeyDef("p7", "免暴值", "int")]
    [KeyDef("p6", "暴击值", "int")]
    [KeyDef("p5", "闪避值", "int")]
    [KeyDef("p4", "命中值", "int")]
    [KeyDef("p3", "防御", "int")]
    [KeyDef("p2", "攻击", "int")]
    [KeyDef("p1", "生命值上限", "int")]
    [KeyDef("p8", "风系攻击", "int")]
	public static int HORSE_ADVANCE_PROPERTY = 14;
    /// <summary>
    /// Keeps the HORSE_ADVANCE_PROPERTY slot order, but each slot is labeled as a parameter for
    /// that attribute rather than the value itself.
    /// </summary>
    [KeyDef("p1", "生命值上限参数", "int")]
    [KeyDef("p12", "水系防御参数", "int")]
    [KeyDef("p2", "攻击参数", "int")]
    [KeyDef("p3", "防御参数", "int")]
    [KeyDef("p4", "命中值参数", "int")]
    [KeyDef("p5", "闪避值参数", "int")]
    [KeyDef("p13", "火系防御参数", "int")]
    [KeyDef("p6", "暴击值参数", "int")]
    [KeyDef("p11", "风系防御参数", "int")]
    [KeyDef("p10", "火系攻击参数", "int")]
    [KeyDef("p7", "免暴值参数", "int")]
    [KeyDef("p8", "风系攻击参数", "int")]
    [KeyDef("p9", "水系攻击参数", "int")]
	public static int HORSE_EQUIP_PARAM = 15;
    /// <summary>
    /// p1 to p4 match the PROVENDER order, and p5 to p10 add three item ID and count pairs.
    /// </summary>
    [KeyDef("p4", "等级基准荣誉", "int")]
    [KeyDef("p5", "物品奖励ID", "int")]
    [KeyDef("p6", "物品奖励数量", "int")]
    [KeyDef("p2", "等级基准铜钱", "int")]
    [KeyDef("p10", "物品奖励数量", "int")]
    [KeyDef("p9", "物品奖励ID", "int")]
    [KeyDef("p8", "物品奖励数量", "int")]
    [KeyDef("p7", "物品奖励ID", "int")]
    [KeyDef("p1", "群雄逐鹿玩家等级", "int")]
    [KeyDef("p3", "等级基准经验", "int")]
	public static int WARLORDS_FINAL_AWARD = 16;
    /// <summary>
    /// Same four-slot layout as PROVENDER: level, copper, experience, honour.
    /// </summary>
    [KeyDef("p3", "等级基准经验", "int")]
    [KeyDef("p2", "等级基准铜钱", "int")]
    [KeyDef("p4", "等级基准荣誉", "int")]
    [KeyDef("p1", "御前比武玩家等级", "int")]
	public static int IMPERIAL_CONTEST_AWARD = 17;
    /// <summary>
    /// Same slot order as HORSE_ADVANCE_PROPERTY.
    /// </summary>
    [KeyDef("p2", "攻击", "int")]
    [KeyDef("p3", "防御", "int")]
    [KeyDef("p4", "命中值", "int")]
    [KeyDef("p5", "闪避值", "int")]
    [KeyDef("p6", "暴击值", "int")]
    [KeyDef("p7", "免暴值", "int")]
    [KeyDef("p1", "生命值上限", "int")]
    [KeyDef("p9", "水系攻击", "int")]
    [KeyDef("p10", "火系攻击", "int")]
    [KeyDef("p11", "风系防御", "int")]
    [KeyDef("p12", "水系防御", "int")]
    [KeyDef("p13", "火系防御", "int")]
    [KeyDef("p8", "风系攻击", "int")]
	public static int WING_ADVANCE_PROPERTY = 18;
    /// <summary>
    /// Same slot order again.
    /// </summary>
    [KeyDef("p1", "生命值上限", "int")]
    [KeyDef("p3", "防御", "int")]
    [KeyDef("p4", "命中值", "int")]
    [KeyDef("p5", "闪避值", "int")]
    [KeyDef("p6", "暴击值", "int")]
    [KeyDef("p12", "水系防御", "int")]
    [KeyDef("p7", "免暴值", "int")]
    [KeyDef("p8", "风系攻击", "int")]
    [KeyDef("p9", "水系攻击", "int")]
    [KeyDef("p10", "火系攻击", "int")]
    [KeyDef("p11", "风系防御", "int")]
    [KeyDef("p13", "火系防御", "int")]
    [KeyDef("p2", "攻击", "int")]
	public static int WING_STAR_PROPERTY = 19;
    /// <summary>
    /// p1 is the soul stone level, and p2 to p5 are the copper, ingot and item costs. p6 to p13 are
    /// the refunded copper and ingots and three refunded item ID and count pairs.
    /// </summary>
    [KeyDef("p13", "返还消耗物品数量", "int")]
    [KeyDef("p12", "返还消耗物品ID", "int")]
    [KeyDef("p11", "返还消耗物品数量", "int")]
    [KeyDef("p10", "返还消耗物品ID", "int")]
    [KeyDef("p1", "魂石等级", "int")]
    [KeyDef("p2", "消耗铜钱", "int")]
    [KeyDef("p3", "消耗元宝", "int")]
    [KeyDef("p9", "返还消耗物品数量", "int")]
    [KeyDef("p8", "返还消耗物品ID", "int")]
    [KeyDef("p7", "返还消耗元宝", "int")]
    [KeyDef("p6", "返还消耗铜钱", "int")]
    [KeyDef("p5", "消耗物品数量", "int")]
    [KeyDef("p4", "消耗物品ID", "int")]
	public static int SOULSTONE_UPGRADE_COST = 20;
    /// <summary>
    /// Extends the four-slot level reward with reputation in p5. The IDs 22 to 25 that follow use
    /// the identical p1 to p5 layout.
    /// </summary>
    [KeyDef("p3", "等级基准经验", "int")]
    [KeyDef("p2", "等级基准铜钱", "int")]
    [KeyDef("p1", "国战玩家等级", "int")]
    [KeyDef("p4", "等级基准荣誉", "int")]
    [KeyDef("p5", "等级基准声望", "int")]
	public static int Country_War_Rank_AWARD = 21;
    [KeyDef("p2", "等级基准铜钱", "int")]
    [KeyDef("p1", "国战玩家等级", "int")]
    [KeyDef("p4", "等级基准荣誉", "int")]
    [KeyDef("p3", "等级基准经验", "int")]
    [KeyDef("p5", "等级基准声望", "int")]
	public static int Country_War_OP_AWARD = 22;
    [KeyDef("p1", "玩家等级", "int")]
    [KeyDef("p3", "等级基准经验", "int")]
    [KeyDef("p5", "等级基准声望", "int")]
    [KeyDef("p4", "等级基准荣誉", "int")]
    [KeyDef("p2", "等级基准铜钱", "int")]
	public static int CROSS_1V1_AWARD = 23;
    [KeyDef("p5", "等级基准声望", "int")]
    [KeyDef("p1", "玩家等级", "int")]
    [KeyDef("p3", "等级基准经验", "int")]
    [KeyDef("p2", "等级基准铜钱", "int")]
    [KeyDef("p4", "等级基准荣誉", "int")]
	public static int CROSS_3V3_AWARD = 24;
    [KeyDef("p1", "混战玩家等级", "int")]
    [KeyDef("p2", "等级基准铜钱", "int")]
    [KeyDef("p3", "等级基准经验", "int")]
    [KeyDef("p4", "等级基准荣誉", "int")]
    [KeyDef("p5", "等级基准声望", "int")]
	public static int Country_Melee_AWARD = 25;
    /// <summary>
    /// Only p1 to p4; no reputation slot.
    /// </summary>
    [KeyDef("p1", "斩将夺旗玩家等级", "int")]
    [KeyDef("p2", "等级基准铜钱", "int")]
    [KeyDef("p4", "等级基准荣誉", "int")]
    [KeyDef("p3", "等级基准经验", "int")]
	public static int BEHEADED_CAPTUREFLAG_AWARD = 26;
    /// <summary>
    /// Same slot order as HORSE_ADVANCE_PROPERTY.
    /// </summary>
    [KeyDef("p8", "风系攻击", "int")]
    [KeyDef("p9", "水系攻击", "int")]
    [KeyDef("p10", "火系攻击", "int")]
    [KeyDef("p11", "风系防御", "int")]
    [KeyDef("p6", "暴击值", "int")]
    [KeyDef("p13", "火系防御", "int")]
    [KeyDef("p5", "闪避值", "int")]
    [KeyDef("p7", "免暴值", "int")]
    [KeyDef("p1", "生命值上限", "int")]
    [KeyDef("p2", "攻击", "int")]
    [KeyDef("p3", "防御", "int")]
    [KeyDef("p12", "水系防御", "int")]
    [KeyDef("p4", "命中值", "int")]
	public static int HORSE_RISHI_PROPERTY = 27;
}

/// <summary>
/// Holds one constant, tagged with EditorEnum and labeled as meaning everyone.
/// </summary>
public class QuestGroupAccess
{
	[EditorEnum("所有人")]
	public const int All = 0;
}

/// <summary>
/// Award row: FuncID picks the award, Min and Max bound a condition value, and p1 and p2 are the
/// two argument slots.
/// </summary>
public struct AwardCfg
{
    [FieldDefAttribute("奖励功能ID", 100, "AwardFunType", true, true)]
    public short FuncID;
    [FieldDefAttribute("条件最小值", 100)]
    public int Min;
    [FieldDefAttribute("条件最大值", 100)]
    public int Max;
    [FieldDefAttribute("参数1", 100)]
    public int p1;
    [FieldDefAttribute("参数2", 100)]
    public int p2;

	[KeyDef("p1", "道具", "Item")]
    [KeyDef("p2", "数量", "int")]
	public static int AddItem = 1;
	[KeyDef("p1", "任务", "Quest")]
	public static int AutoTask = 2;
	/// <summary>
	/// Same slots as AddItem, but p1 is labeled as the random item.
	/// </summary>
	[KeyDef("p2", "数量", "int")]
	[KeyDef("p1", "道具(随机)", "Item")]
	public static int AddItemOr = 3;
	/// <summary>
	/// Uses only p1, the number of random picks.
	/// </summary>
	[KeyDef("p1", "随机个数", "int")]
	public static int AddItemOrSetting = 4;
}

/// <summary>
/// Item function row with a rate column and five int slots. KeyDef types such as short, bool or Map
/// describe how a slot is read, while the stored field stays int.
/// </summary>
public struct FunItemConf
{
    [FieldDefAttribute("道具功能", 100, "ItemFunType", true, true)]
    public short FuncID;
    [FieldDefAttribute("几率", 70)]
    public int rate;
    [FieldDefAttribute("参数1", 70)]
    public int p1;
    [FieldDefAttribute("参数2", 70)]
    public int p2;
    [FieldDefAttribute("参数3", 70)]
    public int p3;
    [FieldDefAttribute("参数4", 70)]
    public int p4;
    [FieldDefAttribute("参数5", 70)]
    public int p5;

	/// <summary>
	/// ID 0 with a placeholder p1 that carries no meaning.
	/// </summary>
	[KeyDef("p1", "无意义参数", "int")]
	public static int None = 0;
	[KeyDef("p1", "HP", "short")]
	public static int HP = 1;
	[KeyDef("p1", "BuffID", "Buff")]
    [KeyDef("p2", "等级", "short")]
	public static int AddBuff = 3;
	/// <summary>
	/// Target map in p1 with X in p2 and Y in p3; ReturnPos uses the same layout.
	/// </summary>
	[KeyDef("p1", "目标地图", "Map")]
    [KeyDef("p3", "Y", "short")]
    [KeyDef("p2", "X", "short")]
	public static int Teleport = 4;
    [KeyDef("p3", "Y", "short")]
    [KeyDef("p1", "目标地图", "Map")]
    [KeyDef("p2", "X", "short")]
	public static int ReturnPos = 5;
	[KeyDef("p1", "道具ID", "Item")]
	[KeyDef("p2", "道具数量", "short")]
	public static int OpenBag = 6;
	[KeyDef("p1", "道具", "Item")]
	[KeyDef("p2", "数量", "int")]
	public static int RemoveItem = 7;
	/// <summary>
	/// A single short slot whose label lists two things, level and a correction chance.
	/// </summary>
	[KeyDef("p1", "参数(等级，修正概率)", "short")]
	public static int EquipItem = 8;
	[KeyDef("p1", "增加背包格子数", "short")]
	public static int BagExtendItem = 9;
	[KeyDef("p1", "增加仓库格子数", "short")]
	public static int StoreExtendItem = 10;
	[KeyDef("p1", "是否清怒气", "short")]
    [KeyDef("p3", "回HP/MP百分比", "short")]
    [KeyDef("p2", "扣除耐久修正", "short")]
	public static int ReliveItem = 13;
	/// <summary>
	/// ID 12 is declared after 13; values are not in declaration order here either.
	/// </summary>
	[KeyDef("p1", "附带技能", "Skill")]
	public static int AttachedSkill = 12;
    /// <summary>
    /// Uses all five slots. p5 is a rarity flag, and EnterDungeon and AddItem put their rarity flag
    /// in p5 too.
    /// </summary>
    [KeyDef("p1", "怪物ID", "Role")]
    [KeyDef("p4", "存在时间", "int")]
    [KeyDef("p2", "怪物AI", "AI")]
    [KeyDef("p3", "怪物阵营", "CampType")]
    [KeyDef("p5", "是否稀有", "bool")]
	public static int SummonMonster = 14;
	[KeyDef("p1", "情节ID", "short")]
	public static int Performance = 15;
	[KeyDef("p2", "值", "short")]
	[KeyDef("p1", "状态ID", "short")]
	public static int MapState = 16;
    [KeyDef("p2", "参数1", "int")]
    [KeyDef("p1", "特效ID", "int")]
    [KeyDef("p3", "参数2", "int")]
	public static int SpecialEffects = 17;
	[KeyDef("p1", "任务", "Quest")]
	public static int OneQuest = 18;
	/// <summary>
	/// p2 to p4 carry the same label, each a server-wide message item ID.
	/// </summary>
	[KeyDef("p1", "调用脚本", "GenericScript")]
    [KeyDef("p2", "全服消息道具ID", "short")]
    [KeyDef("p3", "全服消息道具ID", "short")]
    [KeyDef("p4", "全服消息道具ID", "short")]
	public static int OneScript = 19;
	[KeyDef("p1", "减少恶名值", "short")]
	public static int DecKillPoint = 20;
	[KeyDef("p1", "成长值", "short")]
	public static int Vip = 21;
	[KeyDef("p1", "元宝", "short")]
	public static int SpecialItem = 22;
	[KeyDef("p1", "战魂", "Soul")]
	public static int AddSoul = 23;
	/// <summary>
	/// Labels only p1 and p5, leaving p2 to p4 unlabeled.
	/// </summary>
	[KeyDef("p5", "是否稀有", "bool")]
	[KeyDef("p1", "副本ID", "short")]
	public static int EnterDungeon = 24;
	[KeyDef("p2", "数量", "short")]
	[KeyDef("p1", "ID", "short")]
	[KeyDef("p3", "持续时间", "short")]
	public static int SummonMapObject = 25;
	/// <summary>
	/// Shares its name with AwardCfg.AddItem but has value 26 against 1 there, so IDs only mean
	/// something within their own struct.
	/// </summary>
	[KeyDef("p1", "道具ID", "short")]
	[KeyDef("p2", "道具数量", "short")]
    [KeyDef("p5", "是否稀有", "bool")]
	public static int AddItem = 26;
	[KeyDef("p1", "增加军令个数", "short")]
	public static int AddMilitary = 27;
	[KeyDef("p1", "增加技能点个数", "short")]
	public static int AddSkillPoint = 28;
	[KeyDef("p1", "增加血瓶个数", "short")]
	public static int AddHPBottle = 29;
	[KeyDef("p1", "增加时装ID", "Item")]
	public static int AddAvatarClothes = 30;
	[KeyDef("p1", "增加称号ID", "Title")]
	public static int AddTitle = 31;
	[KeyDef("p1", "增加天书ID", "SkyBook")]
	public static int AddSkyBook = 32;
    /// <summary>
    /// p1 is the required mount tier and p2 the luck value added.
    /// </summary>
    [KeyDef("p1", "需要坐骑阶", "short")]
    [KeyDef("p2", "增加幸运值", "short")]
    public static int AddHorseAdvanceLukcyValue = 33;
    [KeyDef("p1", "宠物ID", "short")]
    public static int AddToy = 35;
}

/// <summary>
/// Item use condition row: cond selects the check and p1 to p4 are its arguments.
/// </summary>
public struct ItemUseConditionConfig
{
    [FieldDefAttribute("条件", 100, "ItemUseCondition", true, true)]
    public short cond;
    [FieldDefAttribute("参数1", 100)]
    public int p1;
    [FieldDefAttribute("参数2", 100)]
    public int p2;
    [FieldDefAttribute("参数3", 100)]
    public int p3;
    [FieldDefAttribute("参数4", 100)]
    public int p4;

	/// <summary>
	/// A map in p1, a centre point in X (p2) and Y (p3), and a radius in p4.
	/// </summary>
	[KeyDef("p1", "地图", "Map")]
    [KeyDef("p3", "Y", "short")]
    [KeyDef("p4", "半径", "short")]
    [KeyDef("p2", "X", "short")]
	public static int AREA = 1;
	[KeyDef("p1", "需要空格数量", "short")]
	public static int BAG_HAS_SPACE = 2;
	[KeyDef("p1", "地图类型", "MapType")]
	public static int MAP_TYPE = 3;
	[KeyDef("p1", "经验", "int")]
	public static int NEED_EXP = 4;
	[KeyDef("p1", "道具", "Item")]
    [KeyDef("p2", "数量", "int")]
	public static int NEED_ITEM = 5;
	/// <summary>
	/// Four bool slots, one flag for each slot position.
	/// </summary>
	[KeyDef("p1", "槽位1", "bool")]
    [KeyDef("p2", "槽位2", "bool")]
    [KeyDef("p3", "槽位3", "bool")]
    [KeyDef("p4", "槽位4", "bool")]
	public static int HOLE_POSITION = 6;
}

/// <summary>
/// Unlike the other selectors, this one is int rather than short. Each condition below labels only
/// p1, so p2 and p3 never get a label.
/// </summary>
public struct TitleConditionConfig
{
    [FieldDefAttribute("称号达成条件", 120, "TitleConditionType", true, true)]
    public int Condtion;
    [FieldDefAttribute("参数1", 100)]
    public int p1;
    [FieldDefAttribute("参数2", 60)]
    public int p2;
    [FieldDefAttribute("参数3", 60)]
    public int p3;

	[KeyDef("p1", "等级", "int")]
	public static int LevelUp = 1;
	[KeyDef("p1", "任务ID", "int")]
	public static int CompeleteQuest = 2;
	[KeyDef("p1", "杀人数量", "int")]
	public static int KillPlayer = 3;
	[KeyDef("p1", "元宝数量", "int")]
	public static int HasAmount = 4;
	[KeyDef("p1", "铜钱数量", "int")]
	public static int HasMoney = 5;
	[KeyDef("p1", "达到值", "int")]
	public static int HasHonour = 6;
	[KeyDef("p1", "达到值", "int")]
	public static int FightValue = 7;
	[KeyDef("p1", "参加次数", "int")]
	public static int JoinActivity = 8;
	[KeyDef("p1", "杀怪数量", "int")]
	public static int KillNpc = 9;
	[KeyDef("p1", "寻宝次数", "int")]
	public static int JoinMaze = 10;
	[KeyDef("p1", "达到名次", "int")]
	public static int WorldBoss = 11;
	[KeyDef("p1", "达到层数", "int")]
	public static int RidingAlone = 12;
	[KeyDef("p1", "坚持轮数", "int")]
	public static int KingDefence = 13;
	[KeyDef("p1", "达到名次", "int")]
	public static int OfflneArena = 14;
	[KeyDef("p1", "胜利场数", "int")]
	public static int OnlineArena = 15;
	[KeyDef("p1", "副本ID", "int")]
	public static int EliteDungeon = 16;
	[KeyDef("p1", "挖掘次数", "int")]
	public static int TreasureMap = 17;
	[KeyDef("p1", "通关层数", "int")]
	public static int MarsTower = 18;
	[KeyDef("p1", "战绩排名", "int")]
	public static int GroupTerritory = 19;
	[KeyDef("p1", "战绩排名", "int")]
	public static int BeheadedCaptureFlagOcc = 20;
	[KeyDef("p1", "战绩排名", "int")]
	public static int BeheadedCaptureFlagTotal = 21;
}

/// <summary>
/// The selector field is named item. No KeyDef below labels p8 or p9, so the widest condition,
/// SoulDeploy, reaches only p7.
/// </summary>
public struct AchieveConditionConfig
{
    [FieldDefAttribute("成就达成条件", 120, "AchieveConditionType", true, true)]
    public int item;
    [FieldDefAttribute("参数1", 100)]
    public int p1;
    [FieldDefAttribute("参数2", 60)]
    public int p2;
    [FieldDefAttribute("参数3", 60)]
    public int p3;
    [FieldDefAttribute("参数4", 60)]
    public int p4;
    [FieldDefAttribute("参数5", 100)]
    public int p5;
    [FieldDefAttribute("参数6", 60)]
    public int p6;
    [FieldDefAttribute("参数7", 60)]
    public int p7;
    [FieldDefAttribute("参数8", 60)]
    public int p8;
    [FieldDefAttribute("参数9", 100)]
    public int p9;

	[KeyDef("p1", "活动id", "int")]
	[KeyDef("p2", "参加次数", "int")]
    [KeyDef("p3", "参加结果", "int")]
	public static int JoinActivity = 1;
	[KeyDef("p1", "副本id", "int")]
	[KeyDef("p2", "完成次数", "int")]
	public static int CompleteDungeon = 2;
	/// <summary>
	/// p2 and p3 bound the rank range, labeled upper and lower limit, and p4 is a difficulty.
	/// </summary>
	[KeyDef("p1", "排名类别", "int")]
	[KeyDef("p2", "名次上限", "int")]
    [KeyDef("p3", "名次下限", "int")]
    [KeyDef("p4", "难度", "int")]
	public static int Ranking = 3;
	[KeyDef("p1", "等级", "int")]
	public static int LevelUp = 4;
	[KeyDef("p1", "天数", "int")]
	public static int LoginContinue = 5;
	[KeyDef("p1", "活动id", "int")]
	[KeyDef("p2", "数量", "int")]
	public static int KillPlayer = 6;
	[KeyDef("p1", "数量", "int")]
	public static int Amount = 7;
	[KeyDef("p1", "数量", "int")]
	public static int Money = 8;
	[KeyDef("p1", "数量", "int")]
	public static int FightValue = 9;
	/// <summary>
	/// Value 19 is declared between 9 and 10, so IDs cannot be read off member order.
	/// </summary>
	[KeyDef("p1", "数量", "int")]
	public static int Honour = 19;
	[KeyDef("p1", "数量", "int")]
	[KeyDef("p2", "品质", "int")]
	[KeyDef("p3", "等级", "int")]
	public static int SkyBook = 10;
	[KeyDef("p1", "等级", "int")]
	[KeyDef("p2", "品质", "int")]
    [KeyDef("p3", "数量", "int")]
	[KeyDef("p4", "品阶", "int")]
	public static int Equip = 11;
	[KeyDef("p1", "阶数", "int")]
	public static int GodWeapon = 12;
	[KeyDef("p1", "数量", "int")]
	[KeyDef("p2", "等级", "int")]
	public static int SoulStone = 13;
	/// <summary>
	/// Five star positions, each with its required level in p1 to p5.
	/// </summary>
	[KeyDef("p1", "星位1等级", "int")]
	[KeyDef("p2", "星位2等级", "int")]
    [KeyDef("p3", "星位3等级", "int")]
    [KeyDef("p4", "星位4等级", "int")]
    [KeyDef("p5", "星位5等级", "int")]
	public static int Stars = 14;
	[KeyDef("p1", "品阶", "int")]
	[KeyDef("p2", "级数", "int")]
	public static int Wing = 15;
	[KeyDef("p1", "星级", "int")]
	[KeyDef("p2", "等级", "int")]
	[KeyDef("p3", "数量", "int")]
	public static int Soul = 16;
	[KeyDef("p1", "阶数", "int")]
	[KeyDef("p2", "装备等级", "int")]
	[KeyDef("p3", "装备数量", "int")]
	public static int Horse = 17;
	/// <summary>
	/// Seven placement positions, each with its required level in p1 to p7.
	/// </summary>
	[KeyDef("p1", "位置1等级", "int")]
    [KeyDef("p2", "位置2等级", "int")]
    [KeyDef("p3", "位置3等级", "int")]
    [KeyDef("p4", "位置4等级", "int")]
    [KeyDef("p5", "位置5等级", "int")]
    [KeyDef("p6", "位置6等级", "int")]
    [KeyDef("p7", "位置7等级", "int")]
	public static int SoulDeploy = 18;
}

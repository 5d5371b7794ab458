/*
 * Maps numeric codes to display texts. The static constructor scans the public static fields by
 * reflection and stores each [EditorEnum] name in hints_ under that field's int value. C# runs
 * every static field initializer before the static constructor body, so every code already holds
 * its value when the scan reads it. Codes are grouped by feature below, and a text that contains
 * {n} placeholders is a format template.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// 错误码与提示文字: each code is a static int, distinct and never NONE's 0, with its default text in
/// [EditorEnum]. The static constructor fills hints_ from the attributes, so GetText works before any
/// language file is read; ErrorCodes.txt then replaces the texts by field name. Codes read as a base
/// plus an offset (TOYDERPLOY_GOLD + deploy position, WARLORD_FIELD_LOW + field index) keep their
/// neighbours in order.
/// </summary>
internal static partial class ErrorCodes
{
	/// <summary>
	/// Runs once, on the first use of ErrorCodes. Fields without EditorEnum are skipped, so a code
	/// added without the attribute gets no default text.
	/// </summary>
	static ErrorCodes()
	{
		// A new dictionary is created here, so every key it holds comes from the loop below.
		hints_ = new Dictionary<int, string>();
		// Reflection sees the members of every part of this partial class, so codes declared in
		// other parts reach hints_ as well. Private and instance fields are not scanned.
		foreach (FieldInfo field in typeof(ErrorCodes).GetFields(BindingFlags.Public | BindingFlags.Static))
		{
			// Returns null when the field has no EditorEnum. A field that carried two of them
			// would make this call throw, and that would fail the whole type initializer.
			EditorEnumAttribute edit = Attribute.GetCustomAttribute(field, typeof(EditorEnumAttribute)) as EditorEnumAttribute;
			if (edit != null)
			{
				// The cast needs an int field, so an attributed field of another type throws here.
				// When two fields share a value, the one read later silently wins. Keys are fixed
				// at this point: if a static field is reassigned later, its text does not move
				// with it.
				hints_[(int)field.GetValue(null)] = edit.Name;
			}
		}
	}

	// 通用
	[EditorEnum("确定")]
	public static int COMMON_OK = 1;
	/// <summary>
	/// Has the same default text as COMMON_OK but its own key, so each one can be translated
	/// separately.
	/// </summary>
	[EditorEnum("确定")]
	public static int COMMON_SURE = 2;
	[EditorEnum("取消")]
	public static int COMMON_CANCEL = 3;
	[EditorEnum("提示")]
	public static int COMMON_PROMPT = 4;
	[EditorEnum("停止")]
	public static int COMMON_STOP = 5;
	[EditorEnum("无")]
	public static int COMMON_NONE = 6;
	[EditorEnum("奖励")]
	public static int COMMON_REWARD = 7;
	[EditorEnum("级")]
	public static int COMMON_LEVEL = 8;
	[EditorEnum("秒")]
	public static int COMMON_SECOND = 9;
	[EditorEnum("经验")]
	public static int COMMON_EXP = 10;
	[EditorEnum("铜钱")]
	public static int COMMON_MONEY = 11;
	/// <summary>
	/// The colon is full-width. With 500 the text reads 铜钱：500.
	/// </summary>
	[EditorEnum("铜钱：{0}")]
	public static int COMMON_MONEY_VALUE = 12;
	/// <summary>
	/// The amount comes first: 50 gives 50元宝.
	/// </summary>
	[EditorEnum("{0}元宝")]
	public static int GOLD_AMOUNT = 13;
	[EditorEnum("铜钱不足")]
	public static int COMMON_NOT_ENOUGH_MONEY = 14;
	[EditorEnum("材料不足")]
	public static int COMMON_NOT_ENOUGH_MATERIAL = 15;
	[EditorEnum("背包空间不足")]
	public static int COMMON_NOT_ENOUGH_BAG_SPACE = 16;
	[EditorEnum("跨服中不能进行此操作")]
	public static int COMMON_CROSS_OPERATE_DENY = 17;
	/// <summary>
	/// The text appends %, so {0} must already be on a 0–100 scale: 42 gives 正在下载资源包 42%.
	/// </summary>
	[EditorEnum("正在下载资源包 {0}%")]
	public static int COMMON_OBB_DOWN_LOAD_PROGRESS_TIPS = 18;
	[EditorEnum("可提升至{0}品质")]
	public static int COMMON_QUALITY_LABEL1 = 19;
	[EditorEnum("该功能尚未开启")]
	public static int FUNC_NOT_OPEN = 20;
	/// <summary>
	/// The placeholders are reversed: {0} is the level and {1} the feature name. Arguments (30,
	/// name) therefore print the name first, then 30.
	/// </summary>
	[EditorEnum("{1}将在{0}级开启")]
	public static int SYSTEM_OPEN_BY_LEVEL = 21;
	/// <summary>
	/// {0} is the quest name, which sits inside 【】 brackets. {1} is the feature that opens.
	/// </summary>
	[EditorEnum("完成任务【{0}】后开启{1}")]
	public static int SYSTEM_OPEN_BY_QUEST = 22;
	[EditorEnum("升级成功")]
	public static int LEVEL_UP_OK = 23;
	[EditorEnum("游戏设置")]
	public static int GAME_SETTING = 24;
	[EditorEnum("确定返回登录界面吗？")]
	public static int SIGN_IS_RETURN_LOGIN = 25;
	[EditorEnum("确定返回角色选择界面吗？")]
	public static int SIGN_IS_RETURN_ROLE = 26;
	[EditorEnum("设置")]
	public static int SETTING_SET_TAB_LABEL = 27;
	[EditorEnum("客服")]
	public static int SETTING_SERVICE_TAB_LABEL = 28;
	[EditorEnum("公告")]
	public static int SETTING_ANNOUNCE_TAB_LABEL = 29;
	[EditorEnum("充值成功")]
	public static int RECHARGE_ORDER_SUECCESED = 30;

	// 属性
	[EditorEnum("生命")]
	public static int COMMON_LIFE = 31;
	/// <summary>
	/// Plain attribute names. The *_LABEL codes 44–50 are the same names followed by a value
	/// placeholder.
	/// </summary>
	[EditorEnum("攻击")]
	public static int COMMON_ATK = 32;
	[EditorEnum("防御")]
	public static int COMMON_DEF = 33;
	[EditorEnum("命中")]
	public static int COMMON_HIT = 34;
	[EditorEnum("闪避")]
	public static int COMMON_DODGE = 35;
	[EditorEnum("暴击")]
	public static int COMMON_CIRT = 36;
	[EditorEnum("抗暴")]
	public static int COMMON_CIRTMULTI = 37;
	[EditorEnum("风攻")]
	public static int COMMON_WIND_ATK = 38;
	[EditorEnum("风防")]
	public static int COMMON_WIND_DEF = 39;
	[EditorEnum("火攻")]
	public static int COMMON_FIRE_ATK = 40;
	[EditorEnum("火防")]
	public static int COMMON_FIRE_DEF = 41;
	[EditorEnum("雷攻")]
	public static int COMMON_THUNDER_ATK = 42;
	[EditorEnum("雷防")]
	public static int COMMON_THUNDER_DEF = 43;
	/// <summary>
	/// Each label puts {0} after a full-width colon: COMMON_PROPERTY_HP_LABEL with 1200 gives
	/// 生命：1200.
	/// </summary>
	[EditorEnum("生命：{0}")]
	public static int COMMON_PROPERTY_HP_LABEL = 44;
	[EditorEnum("攻击：{0}")]
	public static int COMMON_PROPERTY_ATT_LABEL = 45;
	[EditorEnum("防御：{0}")]
	public static int COMMON_PROPERTY_DEF_LABEL = 46;
	[EditorEnum("命中：{0}")]
	public static int COMMON_PROPERTY_HIT_LABEL = 47;
	[EditorEnum("闪避：{0}")]
	public static int COMMON_PROPERTY_AVIOD_LABEL = 48;
	[EditorEnum("暴击：{0}")]
	public static int COMMON_PROPERTY_CRI_LABEL = 49;
	[EditorEnum("抗暴：{0}")]
	public static int COMMON_PROPERTY_AVIODCRI_LABEL = 50;
	[EditorEnum("战斗力")]
	public static int ACTIVE_FIGHT_VALUE = 51;

	// 技能
	[EditorEnum("单体")]
	public static int COMMON_SKILL_SINGLE = 52;
	/// <summary>
	/// Skill target words, one code for each word.
	/// </summary>
	[EditorEnum("群体")]
	public static int COMMON_SKILL_MUP = 53;
	[EditorEnum("友方")]
	public static int COMMON_SKILL_FRIEND = 54;
	[EditorEnum("敌方")]
	public static int COMMON_SKILL_ENEMY = 55;
	/// <summary>
	/// The plus sign is part of the text, so passing 3 gives 技能点+3.
	/// </summary>
	[EditorEnum("技能点+{0}")]
	public static int SKILL_ADD_SUCESS = 56;

	// 职业
	[EditorEnum("豪杰")]
	public static int WARRIOR = 57;
	/// <summary>
	/// The occupation names take codes 57–61 as one block, with NONE_P last for no occupation.
	/// </summary>
	[EditorEnum("月翎")]
	public static int MAGE = 58;
	[EditorEnum("天机")]
	public static int WARLOCK = 59;
	[EditorEnum("霓裳")]
	public static int WUJI = 60;
	[EditorEnum("无职业")]
	public static int NONE_P = 61;

	// 帮会
	[EditorEnum("帮众")]
	public static int GROUP_MEMBER = 62;
	/// <summary>
	/// Group ranks use codes 62–66, in the order they are declared here rather than by seniority.
	/// </summary>
	[EditorEnum("副帮主")]
	public static int GROUP_VICE_LEADER = 63;
	[EditorEnum("帮主")]
	public static int GROUP_NLEADER = 64;
	[EditorEnum("堂主")]
	public static int GROUP_RECRUITED = 65;
	[EditorEnum("精英")]
	public static int GROUP_ELITE = 66;

	// 装备部位
	[EditorEnum("头盔")]
	public static int EQUIP_PROTECTION_HEAD = 67;
	/// <summary>
	/// The equipment slot names form one unbroken run of codes, 67–76, with the weapon last.
	/// </summary>
	[EditorEnum("项链")]
	public static int EQUIP_PROTECTION_NECK = 68;
	[EditorEnum("护肩")]
	public static int EQUIP_PROTECTION_SHOULDER = 69;
	[EditorEnum("衣服")]
	public static int EQUIP_PROTECTION_BODY = 70;
	[EditorEnum("腰带")]
	public static int EQUIP_PROTECTION_BELT = 71;
	[EditorEnum("护腕")]
	public static int EQUIP_PROTECTION_FOREARM = 72;
	[EditorEnum("戒指")]
	public static int EQUIP_PROTECTION_RING = 73;
	[EditorEnum("鞋子")]
	public static int EQUIP_PROTECTION_CRUS = 74;
	[EditorEnum("挂饰")]
	public static int EQUIP_PROTECTION_DECOR = 75;
	[EditorEnum("武器")]
	public static int EQUIP_ARMS_WEAPON = 76;

	// 装备与锻造
	[EditorEnum("装备")]
	public static int ITEM_EQUIP_TIP = 77;
	[EditorEnum("卸下")]
	public static int MAGIC_WEAPON_PUTOFF = 78;
	/// <summary>
	/// Bound and unbound are two separate codes, 79 and 80, so callers pick one by the item's
	/// state.
	/// </summary>
	[EditorEnum("已绑定")]
	public static int EQUIP_BINDED = 79;
	[EditorEnum("未绑定")]
	public static int EQUIP_NOT_BIND = 80;
	[EditorEnum("没有可以操作的装备")]
	public static int EQUIP_NO_EQUIP = 81;
	[EditorEnum("转换成功")]
	public static int EQUIP_CONVERT_SUCCESS = 82;
	[EditorEnum("合成失败")]
	public static int EQUIP_COMPOSE_FAILED = 83;
	[EditorEnum("锻造成功")]
	public static int FORGE_EQUIP_SUCCESS = 84;
	[EditorEnum("强化成功")]
	public static int ENCH_ENCH_EQUIP_SUCCESS1 = 85;
	[EditorEnum("强化暴击！")]
	public static int ENCH_ENCH_EQUIP_SUCCESS2 = 86;
	[EditorEnum("强化失败")]
	public static int ENCH_ENCH_EQUIP_FAILED = 87;
	[EditorEnum("已达到最高品质")]
	public static int EQUIP_QUALITY_MAX_LEVEL = 88;
	/// <summary>
	/// {0} names the state the equipment must reach before its quality can go up again.
	/// </summary>
	[EditorEnum("装备达到{0}后才能继续提升品质")]
	public static int EQUIP_QUALITY_LIMIT_MAX_LEVEL = 89;
	[EditorEnum("自动提升")]
	public static int ENCHANCE_AUTO_EQUIP_QUALITY_LABEL = 90;
	[EditorEnum("合成")]
	public static int COMPOUND_COMPOUND_LABEL_TEXT = 91;
	[EditorEnum("分解")]
	public static int COMPOUND_DECOMPOUND_LABEL_TEXT = 92;
	[EditorEnum("完成任务【{0}】后开启装备合成")]
	public static int EEUIP_COMBINE_QUEST_PROMPT = 93;
	[EditorEnum("完成任务【{0}】后开启品质提升")]
	public static int QUALITY_LEVEL_QUEST_PROMPT = 94;
	/// <summary>
	/// {0} is the level at which equipment re-rolling opens.
	/// </summary>
	[EditorEnum("{0}级开启装备洗练")]
	public static int RANDOM_EQUIP_PROMPT = 95;
	[EditorEnum("洗练出的新属性还未替换，确定放弃吗？")]
	public static int DROP_ENCH_IS_RANDOM_DES = 96;
	[EditorEnum("新属性的战斗力更高，确定放弃吗？")]
	public static int ENCH_ENCH_IS_RANDOM_DES = 97;
	[EditorEnum("只有三阶以上的装备才能洗练")]
	public static int ENCH_PURPLE_QUALITY_ITEM = 98;
	[EditorEnum("请先洗练出新属性")]
	public static int ENCH_RANDOM_SURE = 99;
	[EditorEnum("一键洗练")]
	public static int ONEKEY_RAND_EQUIP = 100;
	[EditorEnum("停止洗练")]
	public static int STOP_ONEKEY_RAND_EQUIP = 101;
	/// <summary>
	/// Three confirmations for one-key re-rolling: on exit, on stop, and on replacing the result
	/// after a stop.
	/// </summary>
	[EditorEnum("正在一键洗练，确定退出吗？")]
	public static int EXIT_ONEKEY_EQUIP_PROPERTY_DESC = 102;
	[EditorEnum("正在一键洗练，确定停止吗？")]
	public static int STOP_ONEKEY_EQUIP_PROPERTY_DESC = 103;
	[EditorEnum("一键洗练已停止，确定替换属性吗？")]
	public static int REPLACE_ONEKEY_EQUIP_PROPERTY_DESC = 104;

	// 新手引导
	[EditorEnum("点击打开装备锻造")]
	public static int OpenEquipForgeStr = 105;
	/// <summary>
	/// These tutorial prompts use mixed-case names but are still public static and attributed, so
	/// the scan collects them like any other code.
	/// </summary>
	[EditorEnum("点击进行装备合成")]
	public static int ClickEquipCombineStr = 106;
	[EditorEnum("点击进行装备洗练")]
	public static int ClickEquipRandomstr = 107;
	[EditorEnum("点击替换属性")]
	public static int ClilckReplaceAttriStr = 108;
	[EditorEnum("请选择一件装备")]
	public static int SelectEquipStr = 109;
	[EditorEnum("点击提升品质")]
	public static int EquipQualityUpStr = 110;
	[EditorEnum("点击洗练")]
	public static int EquipRandomStr = 111;
	[EditorEnum("点击关闭")]
	public static int ClickCloseBtnStr = 112;
	[EditorEnum("点击召唤战魂")]
	public static int ClickPlaySoulStr = 113;

	// 商店与道具
	[EditorEnum("购买数量不能为0")]
	public static int SHOP_BUY_COUNT_ZERO = 114;
	[EditorEnum("该物品已售罄")]
	public static int SHOP_LOOT_NOTHING = 115;
	/// <summary>
	/// {0} is the remaining stock: 2 gives 该物品只剩2个.
	/// </summary>
	[EditorEnum("该物品只剩{0}个")]
	public static int SHOP_LOOT_REMAINDER_COUNT = 116;
	[EditorEnum("已达到最大购买数量")]
	public static int SHOP_INPUT_BUY_MAX_NUM = 117;
	[EditorEnum("该物品每次只能购买1个")]
	public static int SHOP_INPUT_BUY_MAX_NUM_1 = 118;
	[EditorEnum("背包扩展成功")]
	public static int BAG_EXTEND_SUCCESS = 119;
	[EditorEnum("仓库扩展成功")]
	public static int STORE_EXTEND_SUCESS = 120;
	[EditorEnum("坐骑进阶幸运值+{0}")]
	public static int HORSE_ADVANCE_LUCKY = 121;

	// 藏宝图
	[EditorEnum("宝藏不在这张地图上")]
	public static int ITEM_NOT_IS_MAP = 122;
	/// <summary>
	/// The treasure directions come in NEAR/FAR pairs, with FAR one above NEAR: east 123/124, west
	/// 125/126, and so on up to southwest 137/138.
	/// </summary>
	[EditorEnum("宝藏就在东边不远处")]
	public static int TREASURY_EAST_NEAR = 123;
	[EditorEnum("宝藏在东边很远的地方")]
	public static int TREASURY_EAST_FAR = 124;
	[EditorEnum("宝藏就在西边不远处")]
	public static int TREASURY_WEST_NEAR = 125;
	[EditorEnum("宝藏在西边很远的地方")]
	public static int TREASURY_WEST_FAR = 126;
	[EditorEnum("宝藏就在北边不远处")]
	public static int TREASURY_NORTH_NEAR = 127;
	[EditorEnum("宝藏在北边很远的地方")]
	public static int TREASURY_NORTH_FAR = 128;
	[EditorEnum("宝藏就在南边不远处")]
	public static int TREASURY_SOUTH_NEAR = 129;
	[EditorEnum("宝藏在南边很远的地方")]
	public static int TREASURY_SOUTH_FAR = 130;
	[EditorEnum("宝藏就在东北边不远处")]
	public static int TREASURY_EASTNORTH_NEAR = 131;
	[EditorEnum("宝藏在东北边很远的地方")]
	public static int TREASURY_EASTNORTH_FAR = 132;
	[EditorEnum("宝藏就在西北边不远处")]
	public static int TREASURY_WESTNORTH_NEAR = 133;
	[EditorEnum("宝藏在西北边很远的地方")]
	public static int TREASURY_WESTNORTH_FAR = 134;
	[EditorEnum("宝藏就在东南边不远处")]
	public static int TREASURY_EASTSOUTH_NEAR = 135;
	[EditorEnum("宝藏在东南边很远的地方")]
	public static int TREASURY_EASTSOUTH_FAR = 136;
	[EditorEnum("宝藏就在西南边不远处")]
	public static int TREASURY_WESTSOUTH_NEAR = 137;
	[EditorEnum("宝藏在西南边很远的地方")]
	public static int TREASURY_WESTSOUTH_FAR = 138;

	// 好友
	[EditorEnum("请输入玩家名字")]
	public static int RELATION_INPUT_PLAYER_NAME = 139;
	[EditorEnum("找不到该玩家")]
	public static int RELATION_NOT_FIND_THE_PLAYER = 140;
	[EditorEnum("在线")]
	public static int RELATION_ONLINE = 141;
	[EditorEnum("离线")]
	public static int RELATION_OFFLINE = 142;
	/// <summary>
	/// {0} is the current count alone. No maximum appears in the text.
	/// </summary>
	[EditorEnum("好友人数：{0}")]
	public static int RELATION_FRIEND_NUMBER = 143;
	[EditorEnum("黑名单人数：{0}")]
	public static int RELATION_BLACK_NUMBER = 144;
	[EditorEnum("删除好友")]
	public static int RELATION_DELETE_FRIEND = 145;
	/// <summary>
	/// {0} is the friend's name, placed inside the question.
	/// </summary>
	[EditorEnum("确定删除好友{0}吗？")]
	public static int RELATION_IS_DELETE_FRIENDS = 146;
	[EditorEnum("移出黑名单")]
	public static int RELATION_REMOVE_BLACK = 147;
	[EditorEnum("确定把{0}移出黑名单吗？")]
	public static int RELATION_IS_DELETE_BLACKS = 148;

	// 聊天与喇叭
	[EditorEnum("小喇叭")]
	public static int TRUMPET_TITLE = 149;
	[EditorEnum("发送")]
	public static int TRUMPET_SEND = 150;
	[EditorEnum("请输入要发送的内容")]
	public static int CHAT_PLEASE_INPUT_INFO_LABEL = 151;
	[EditorEnum("发送的内容不能全是空格")]
	public static int CHAT_NOT_ALL_BLANK = 152;
	/// <summary>
	/// {0} is the number of characters still allowed.
	/// </summary>
	[EditorEnum("还能输入{0}个字")]
	public static int CHAT_WORD_LEFT = 153;
	[EditorEnum("拥有小喇叭：{0}个")]
	public static int CHAT_WORD_HAVETRUMPET = 154;

	// 战魂与阵法
	[EditorEnum("主战魂")]
	public static int SOUL_MAIN_SOUL = 155;
	[EditorEnum("副战魂")]
	public static int SOUL_VICE_SOUL = 156;
	[EditorEnum("等级")]
	public static int SOUL_LEVEL_LABEL = 157;
	[EditorEnum("切换时间")]
	public static int SOUL_CHANGE_TIME_LABEL = 158;
	[EditorEnum("通用")]
	public static int SOUL_EQUIP_ALL = 159;
	[EditorEnum("专属")]
	public static int SOUL_EQUIP_SPECAIL = 160;
	[EditorEnum("请先卸下战魂的装备再进化")]
	public static int SOUL_EQUIP_CANNOT_EVOLUTION = 161;
	/// <summary>
	/// Three placeholders: {0} is the soul being evolved, {1} what it becomes and {2} the one
	/// replaced. The second line takes a single name as {0}.
	/// </summary>
	[EditorEnum("确定将{0}进化为{1}吗？进化后{2}将被替换")]
	public static int SOUL_EVOLUTION_MSG_FIRST_LINE = 162;
	[EditorEnum("{0}的等级与装备将保留")]
	public static int SOUL_EVOLUTION_MSG_SECOND_LINE = 163;
	[EditorEnum("{0}正在冷却，暂时不能切换")]
	public static int CHANGE_SOUL_CD = 164;
	[EditorEnum("{0}阶")]
	public static int SOULDEPLOY_STEP = 165;
	[EditorEnum("{0}级开启")]
	public static int SOULDERPLOY_OPENLEVEL = 166;
	/// <summary>
	/// {0} names the property and {1} holds its bonus.
	/// </summary>
	[EditorEnum("{0}属性加成：{1}")]
	public static int SOULDERPLOY_PROP = 167;
	[EditorEnum("已达到最高等级")]
	public static int SOULDERPLOY_MAXLEVEL = 168;
	[EditorEnum("一键升阶")]
	public static int AUTO_SOULDEPLOY = 169;
	/// <summary>
	/// {0} is the money cost, {1} the subject of the upgrade and {2} the number of steps gained.
	/// </summary>
	[EditorEnum("花费{0}铜钱，{1}可提升{2}阶，确定吗？")]
	public static int AUTO_SOULDEPLOY_NOTICE = 170;

	// 宠物
	[EditorEnum("宠物")]
	public static int TOY = 171;
	/// <summary>
	/// Deploy positions are counted from this base: TOYDERPLOY_GOLD + 3 is 175, 火. The five codes
	/// 172–176 must therefore stay consecutive and in this order.
	/// </summary>
	[EditorEnum("金")]
	public static int TOYDERPLOY_GOLD = 172;
	[EditorEnum("木")]
	public static int TOYDERPLOY_WOOD = 173;
	[EditorEnum("水")]
	public static int TOYDERPLOY_WATER = 174;
	[EditorEnum("火")]
	public static int TOYDERPLOY_FIRE = 175;
	[EditorEnum("土")]
	public static int TOYDERPLOY_SOIL = 176;
	[EditorEnum("只有出战宠物，没有可以上阵的宠物")]
	public static int ONLY_MAIN_TOY = 177;
	[EditorEnum("宠物数量已满")]
	public static int TOY_FULL_PROMPT = 178;
	/// <summary>
	/// {0} and {1} fill the two sides of the slash: 3 and 10 give 碎片：3/10.
	/// </summary>
	[EditorEnum("碎片：{0}/{1}")]
	public static int TOY_PIECE = 179;
	[EditorEnum("技能书可在副本中获得")]
	public static int TOY_SKILL_DROP_PROMPT = 180;
	[EditorEnum("技能书可在活动中获得")]
	public static int TOY_SKILL_DROP_PROMPT1 = 181;
	[EditorEnum("宠物已经学会了这个技能")]
	public static int TOY_ALREADY_HAS_SKILL = 182;
	[EditorEnum("宠物领悟了新技能")]
	public static int TOY_GET_NEW_SKILL_PROMPT = 183;
	[EditorEnum("遗忘技能")]
	public static int TOY_FORGET_TITLE = 184;
	/// <summary>
	/// Three placeholders: {0} is the skill, {1} its level inside full-width parentheses and {2}
	/// the refund.
	/// </summary>
	[EditorEnum("遗忘{0}（{1}级）将返还{2}，确定遗忘吗？")]
	public static int TOY_FORGET_PROMPT = 185;

	// 灵脉
	[EditorEnum("灵脉")]
	public static int SPIRITUAL_PULSE = 186;
	[EditorEnum("{0} {1}级")]
	public static int SPIRITUAL_LAYER_INFO = 187;
	/// <summary>
	/// {0} fills the opening bracket tag and [-] closes it, so only {1} is tagged. The bonus {2}
	/// follows outside the tag.
	/// </summary>
	[EditorEnum("[{0}]{1}[-] 加成{2}")]
	public static int SPIRITUAL_QUALITY = 188;
	/// <summary>
	/// {0} is the number taken so far and {1} the limit.
	/// </summary>
	[EditorEnum("已服用：{0}/{1}")]
	public static int SPIRITUAL_MEDICINES_COUNT = 189;
	[EditorEnum("普通丹药")]
	public static int SPIRITUAL_MEDICINES_QUIALITY1 = 190;
	[EditorEnum("优秀丹药")]
	public static int SPIRITUAL_MEDICINES_QUIALITY2 = 191;
	[EditorEnum("精良丹药")]
	public static int SPIRITUAL_MEDICINES_QUIALITY3 = 192;
	[EditorEnum("极品丹药")]
	public static int SPIRITUAL_MEDICINES_QUIALITY4 = 193;
	[EditorEnum("归元")]
	public static int SPIRITUAL_PULSE_GUIYUAN = 194;
	/// <summary>
	/// {0} is the refund text inserted into the confirmation.
	/// </summary>
	[EditorEnum("归元将返还{0}，确定吗？")]
	public static int SPIRITUAL_PULSE_GUIYUAN_CONTENT = 195;
	[EditorEnum("还没有服用任何丹药")]
	public static int SPIRITUAL_PULSE_GUIYUAN_ERROR = 196;
	[EditorEnum("回炉")]
	public static int SPIRITUAL_PULSE_HUILU = 197;
	[EditorEnum("回炉后丹药将变为材料，确定吗？")]
	public static int SPIRITUAL_PULSE_HUILU_CONTEN = 198;

	// 成长基金
	[EditorEnum("购买成长基金，升级即可领取元宝")]
	public static int LEVEL_FUND_PROMPT1_LABEL = 199;
	[EditorEnum("最高可领取到{0}级")]
	public static int LEVEL_FUND_PROMPT2_LABEL = 200;
	[EditorEnum("达到{0}级")]
	public static int LEVEL_FUND_REACH_LEVEL_LABEL = 201;
	[EditorEnum("{0}基金")]
	public static int LEVEL_FUND_STEP_LABEL = 202;
	/// <summary>
	/// {0} is the price shown in the purchase confirmation.
	/// </summary>
	[EditorEnum("确定花费{0}购买成长基金吗？")]
	public static int LEVEL_FUND_BUY_PROMPT = 203;
	[EditorEnum("成功购买{0}基金")]
	public static int LEVEL_FUND_BUY_SUCCESS = 204;

	// 活动
	[EditorEnum("活动已结束")]
	public static int ACTIVE_FINISHED = 205;
	[EditorEnum("活动尚未开启")]
	public static int ACTIVITY_IS_CLOSED = 206;
	/// <summary>
	/// {0} is the free attempts used or left and {1} their total, joined by a slash.
	/// </summary>
	[EditorEnum("免费次数：{0}/{1}")]
	public static int DUNGEON_FREE_JOIN_TIME = 207;
	[EditorEnum("{0}级开启")]
	public static int BEHEADED_CAMPTURE_LEVEL = 208;
	[EditorEnum("我的积分：{0}")]
	public static int COUNTRY_WAR_MY_SCORE = 209;
	/// <summary>
	/// The bracket tag wraps only {0}, and [-] ends it, so the label before it keeps its normal
	/// style.
	/// </summary>
	[EditorEnum("剩余时间：[ff0000]{0}[-]")]
	public static int REMAIN_T_RED = 210;
	[EditorEnum("挑战次数已用完")]
	public static int OFFLINE_ARENA_NO_COUNT = 211;
	[EditorEnum("匹配失败")]
	public static int BATTLEFIELD_MATCH_FAILED = 212;
	/// <summary>
	/// {0} is the number of matches, {1} the wins and {2} the rate before %: 10, 6 and 60 give 10场
	/// 6胜 胜率60%.
	/// </summary>
	[EditorEnum("{0}场 {1}胜 胜率{2}%")]
	public static int BATTLEFIELD_PROGRESS = 213;
	/// <summary>
	/// Has no placeholder, so the ?? is shown literally.
	/// </summary>
	[EditorEnum("胜率：??")]
	public static int BATTLEFIELD_V_F_TEXT = 214;
	[EditorEnum("您没有进入前100名")]
	public static int NOT_IN_RANK100 = 215;
	/// <summary>
	/// {0} is the rank number.
	/// </summary>
	[EditorEnum("您的排名：第{0}名")]
	public static int IN_RANK_N = 216;
	[EditorEnum("您对首领造成了最后一击")]
	public static int KICK_HEADER = 217;
	[EditorEnum("{0}已被击杀")]
	public static int WARLORD_KILL_BOSS = 218;
	/// <summary>
	/// {0} is the field name and {1} the rank reached there.
	/// </summary>
	[EditorEnum("您在{0}获得第{1}名")]
	public static int WARLORD_FINISH_RANK_PROMPT = 219;
	/// <summary>
	/// Field codes are WARLORD_FIELD_LOW plus an index: 0 gives 220 and 2 gives 222, so these three
	/// must stay consecutive.
	/// </summary>
	[EditorEnum("初级战场")]
	public static int WARLORD_FIELD_LOW = 220;
	[EditorEnum("中级战场")]
	public static int WARLORD_FIELD_MIDDLE = 221;
	[EditorEnum("高级战场")]
	public static int WARLORD_FIELD_HIGH = 222;
	/// <summary>
	/// The PROVENDER codes 223–227 are failure texts without placeholders. The ones after them take
	/// names and amounts.
	/// </summary>
	[EditorEnum("刷新粮车失败")]
	public static int PROVENDER_REQ_RE_SELECT_FAIL = 223;
	[EditorEnum("立即完成失败")]
	public static int PROVENDER_REQ_IMMEDIATELY_FAIL = 224;
	[EditorEnum("读取粮车列表失败")]
	public static int PROVENDER_RTN_PARSE_PLAYER_FAIL = 225;
	[EditorEnum("该粮车已经到达")]
	public static int PROVENDER_PLAYER_ALLREAD_FINISH = 226;
	[EditorEnum("粮车已过期")]
	public static int PROVENDER_OVERDUE = 227;
	[EditorEnum("{0}拦截了你的粮车")]
	public static int PROVENDER_INTERCEPT_SUCCESS = 228;
	[EditorEnum("{0}拦截你的粮车失败")]
	public static int PROVENDER_INTERCEPT_FAILURE = 229;
	/// <summary>
	/// {0} is the owner's name, {1} the experience gained and {2} the money gained.
	/// </summary>
	[EditorEnum("成功拦截{0}的粮车，获得经验{1}，铜钱{2}")]
	public static int PROVENDER_INTERCEPT_SUCCESS_NOTE = 230;
	[EditorEnum("拦截了{0}的粮车，但没有获得奖励")]
	public static int PROVENDER_INTERCEPT_FAILURE_NOTE = 231;
	[EditorEnum("{0}押运完成，获得经验{1}，铜钱{2}")]
	public static int PROVENDER_ESCORT_COMPLETE_NOTE = 232;

	// 元宝
	[EditorEnum("元宝不足，请先充值")]
	public static int COMMON_ASK_RECHARGE = 233;
	/// <summary>
	/// Camp names use 234–236, the highest codes in this part. A new code needs a value that no
	/// other field uses, or the scan overwrites a text.
	/// </summary>
	[EditorEnum("蜀国")]
	public static int CAMP_SHU = 234;
	[EditorEnum("魏国")]
	public static int CAMP_WEI = 235;
	[EditorEnum("吴国")]
	public static int CAMP_WU = 236;
}

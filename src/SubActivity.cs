/// <summary>
/// 活动消息的子ID: C2SActivity.subid, the number of the C2SActivity field that carries the part; and
/// the subids inside the parts that ActivityData reads by these names (ELITE_DUNGEON_FINISHED_STATUS,
/// NEW_ARROWS_REQ_RESP, QUESTION_*), each the number of that part's field.
/// </summary>
public enum SubActivity
{
	KING_DEFENCE = 2,				// 王城保卫战
	ONLINE_ARENA = 5,				// 战场积分
	ONLINE_ARENA_MATCH_RESULT = 6,	// 战场匹配
	OFFLINE_ARENA = 7,				// 离线竞技场
	MAZE_FIND_GEM = 8,				// 迷宫寻宝
	WORLD_BOSS = 9,
	RIDING_ALONE = 11,				// 千里走单骑
	QUESTION = 12,					// 答题
	BORROW_ARROW = 14,				// 草船借箭
	SLIDE_BOTTLE = 15,				// 玲珑神瓶
	WARLORDS = 16,					// 战歌争霸
	GROUP_PRAY = 17,				// 帮会祈福
	GROUP_FETE = 18,				// 帮会祭祀
	SOUL_TEMPLE = 19,				// 王宫祈福
	PROVENDER = 25,					// 粮车
	GROUP_TREE = 26,				// 群英精华树
	GROUP_DUNGEON = 27,				// 炼狱
	GROUP_TERRITORY = 28,			// 界主争霸
	COST_VIP = 31,					// 消费VIP
	ONLINE_GIFT = 34,				// 在线礼包
	TL_PAY_AMOUNT = 35,				// 充值返利
	TL_VIP_LVUP = 36,				// VIP返利
	MARS_TOWER = 37,				// 战神塔
	NEW_LEVEL_UP = 38,				// 进阶奖励
	FIGHT_VAL = 39,					// 战力提升
	HORSE_FEEDBACK = 40,			// 培养骑战术
	SOUL_LEVEL_UP = 41,				// 怒气提升
	EQUIP_VAL = 42,					// 强化装备
	LOGIN_GIFT = 43,				// 登录有礼
	MONTHCARD_GIFT = 44,			// 月卡每日奖励
	LEVEL_FUND = 45,				// 等级基金
	IMPERIAL_CONTEST = 46,			// 擂台争霸
	SINGLE_PAY = 47,				// 单笔充值
	SWORD_POOL = 48,				// 剑池
	SKY_BOOK = 49,					// 天机秘文
	STAR_POINT = 50,				// 星位培养
	WING_FEED_BACK = 51,			// 羽翼培养
	TIMELIMIT_ITEM_EXCHANGE = 52,	// 道具兑换
	TL_PAY_AMOUNT_N1 = 54,			// 充值返利(1元档)
	CROSS_1V1 = 55,					// 跨服1v1竞技
	CROSS_3V3 = 56,					// 跨服3v3争霸
	MONTHCARD_PRE = 58,				// 赠送月卡
	LUCKY_WHEEL = 59,				// 摇钱树
	ELITE_DUNGEON = 60,				// 精英副本
	TL_PAY_BACK = 61,				// 充值返利
	LUCK_REDENVELOPE = 62,			// 红包
	ROOM_ESCAPE = 64,				// 王城逃亡
	BLESS_TEMPLE = 65,				// 祈福活动
	FREE_TREASURE = 66,				// 乱斗战场
	TL_PURCHASE = 67,				// 商城推荐
	SLAY_OCCUPY = 68,				// 斩首占旗

	// 子消息里的子ID
	ELITE_DUNGEON_FINISHED_STATUS = 2,	// EliteDungeon.finished
	NEW_ARROWS_REQ_RESP = 3,			// BoatArrow.begin_resp
	QUESTION_REQ_RESP = 2,				// Question.question_resp
	QUESTION_ANSWER_RESP = 3,			// Question.begin_question_resp
	QUESTION_FINAL_SCORE_RESP = 4,		// Question.final_score_resp
	QUESTION_DAY_CHANGE_RESP = 5,		// Question.day_change_resp
	QUESTION_BEGIN_MSG = 6,				// 开始答题 (no part)
}

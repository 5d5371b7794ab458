using System;
using System.IO;
using System.Collections.Generic;
using static Proto;
using MsgPacket;
using UnityEngine;

/// <summary>
/// Returned by GetConsumeIngotAwardStatus and GetRechargeAwardStatusN1. The paid amount is checked
/// before the claim bit, so a tier whose threshold is not reached reports NOT_CHARGE_ENOUGH even
/// when its bit is set.
/// </summary>
public enum ChargeAwardStatus
{
	NOT_CHARGE_ENOUGH,
	RECEIVED,
	CAN_RECEIVE,
}

public class ActivityData
{
	public const int NO_SELECT_HORSE = -1;	// 没有选择粮车
	public const int ONLY_SELECT_HORSE = 0;	// 只选择粮车，没有护送
	public const int ESCORT_ING = 1;			// 已经选择粮车，正在护送
	/// <summary>
	/// Offset folded into _prov_id to mark a cart that is chosen but not yet escorted. EscortPhase
	/// treats values at or above it as ONLY_SELECT_HORSE, and ProvIDToIndex, IsMaxQualitySelected
	/// and OnStartEscort subtract it to get the cart's config ID back; for example PHASE_OFFSET + 3
	/// means cart 3 is chosen, and a bare 3 means cart 3 is on the road.
	/// </summary>
	public const int PHASE_OFFSET = 65280;

	/// <summary>
	/// Sent as the count in the append request, so each ReqAppendEoragePlayer asks the server for
	/// one more cart; OnAppendPlayers also passes it to AddPlayers.
	/// </summary>
	private const int APPEND_PLAYER = 1;		// 添加的玩家
	/// <summary>
	/// Sizes TerritoryTopThree; OnHandleTerritoryGroupScore keeps groups ranked 1 to 4 and drops
	/// the rest.
	/// </summary>
	public const int GROUP_TERRITORY_RANK_COUNT = 4;	// 界主占领前几名的大帮会
	/// <summary>
	/// Bit count for most activity claim masks; the masks with two bits per entry use twice this,
	/// and IsMonthCardAwarded treats a day span at or past it as unclaimed.
	/// </summary>
	private const int MAX_HOT_ACTIVITY_SUBGROUP = 30;
	/// <summary>
	/// Bit count of the online gift mask and the upper bound of the scan in GetOnlineGiftIndex.
	/// </summary>
	private const int ONLINE_GIFT_MASK_SIZE = 30;

	/// <summary>0：护送结束 1：护送中 2：打劫中</summary>
	public int mResultType = 3;

	private static ActivityData instance_;
	/// <summary>
	/// Built on first access and again on the first access after Clear, so code still holding an
	/// old reference keeps the detached object while Instance hands out fresh state.
	/// </summary>
	public static ActivityData Instance
	{
		get
		{
			if (instance_ == null)
			{
				instance_ = new ActivityData();
			}
			return instance_;
		}
	}

	/// <summary>
	/// Allocates the collections that the message handlers Clear or index into, so they can run
	/// without null checks. mGroupDungeonData gets one slot per gather item known to
	/// MiscGroupDungeonPorxy, and each of the PHASE_MAX riding-alone entries is filled because
	/// SetOneChallenge and the self-rank handler write into them directly.
	/// </summary>
	private ActivityData()
	{
		mKingDefeceData = new KingDefenceData();
		mWorldBossData = new WorldBossData();
		mBattleFieldData = new BattleFieldData();
		mBattleFieldMatchData = new BattleFieldMatchData();
		mItemAward = new List<SItemAward>();
		mShopItemCdData = new Dictionary<int, int>();
		mOfflineArenaData = new OfflineArenaData();
		mOfflineArenaMatchData = new List<OfflineArenaPlayerData>();
		mOfflineArenaRecords = new List<OfflineArenaRecord>();
		mOfflineArenaRankData = new List<OfflineArenaPlayerData>();
		for (int i = 0; i < PHASE_MAX; i++)
		{
			mRidingAloneChanllengeData[i] = new RidingAloneChallengeData();
		}
		WarlordRanksData = new List<WarlordRankData>();
		mGroupFeteData = new GroupFeteData();
		mGroupFeteHistory = new List<GroupFeteHistory>();
		mGroupDungeonData = new int[MiscGroupDungeonPorxy.GetGatherItemCount()];
		TerritoryInfos = new List<TerritoryInfo>();
		TerritoryRankInfos = new List<TerritoryRankInfo>();
		mContestRankData = new List<ContestPlayerData>();
		mContestWeekData = new List<ContestPlayerData>();
		mContestDailyData = new List<ContestPlayerData>();
		LuckyWheelListData = new List<LuckyWheelPlayerData>();
		beheadedCamptureData = new BeheadedCamptureData();
	}

	/// <summary>
	/// Drops the references held by the current instance and then the instance itself; nothing
	/// happens when none was made. Static state such as the events and freeTreasureData is left
	/// alone.
	/// </summary>
	public static void Clear()
	{
		if (instance_ == null)
		{
			return;
		}
		instance_.mKingDefeceData = null;
		instance_.mBattleFieldData = null;
		instance_.mBattleFieldMatchData = null;
		instance_.mItemAward = null;
		instance_.mShopItemCdData = null;
		instance_.mOfflineArenaData = null;
		instance_.mOfflineArenaMatchData = null;
		instance_.mOfflineArenaRankData = null;
		instance_.mOfflineArenaRecords = null;
		instance_.WarlordPlayerCount = null;
		instance_.WarlordRanksData = null;
		instance_.mGroupFeteData = null;
		instance_.mGroupFeteHistory = null;
		instance_.mGroupDungeonData = null;
		instance_.TerritoryInfos = null;
		instance_.TerritoryRankInfos = null;
		instance_.mAresTowerChanllengeData = null;
		// The Ares tower list is emptied before it is dropped because GetAresTowerRankList hands
		// out this same list object, so holders of that reference see it empty.
		instance_.mAresTowerRankData.Clear();
		instance_.mAresTowerRankData = null;
		// Must run before mContestRankData is set to null, since ClearContestRankData calls Clear
		// on that list.
		instance_.ClearContestRankData();
		instance_.mContestRankData = null;
		instance_.mContestWeekData = null;
		instance_.mContestDailyData = null;
		instance_.LuckyWheelListData = null;
		instance_.beheadedCamptureData = null;
		// After this the next Instance access runs the constructor again.
		instance_ = null;
	}
	/// <summary>
	/// Written straight from the sword pool message with no event raised, so readers poll it.
	/// </summary>
	public int mSwordPool = 0;
	public int mDungeonExp = 0;
	public int mDungeonMoney = 0;
	public List<SItemAward> mItemAward = new List<SItemAward>();
	public int UseHpCount = 0;
	public int UesTime = 0;
	public BattleFieldData mBattleFieldData = null;
	public BattleFieldMatchData mBattleFieldMatchData = null;

	// 斩首占旗
	public BeheadedCamptureData beheadedCamptureData = null;

	// 擂台争霸
	public ContestPlayerData mContestSummaryDailyKemp = null;
	public ContestPlayerData mContestSummaryWeekKemp = null;
	/// <summary>
	/// Knockout slots addressed by rank minus one; OnHandleContestFixtures fills a slot on first
	/// sight and updates it in place afterwards, and never empties one.
	/// </summary>
	public ContestPlayerData[] mContestFixturesData = new ContestPlayerData[16];
	public int mContestScore = 0;
	public List<ContestPlayerData> mContestDailyData = null;
	public List<ContestPlayerData> mContestWeekData = null;
	public List<ContestPlayerData> mContestRankData = null;

	#region 悍匪来袭
	//预测完成的时间
	private int _completeTime = 0;
	private int _provender_cd_time = 0;
	/// <summary>
	/// Target of ReqHeadOffPlayer and ReqQuerySelectPlayer and the cart that OnIntercept prices;
	/// OnQueryEesp removes this cart when the server reports it no longer exists.
	/// </summary>
	public int escortSelectedSn;	//当前选择者的sn
	/// <summary>
	/// AddPlayers sets this to the sn with the largest remaining cd in the last list, or to the
	/// local player when its own cart runs longer, and ReqAppendEoragePlayer sends it to the
	/// server.
	/// </summary>
	int lastPlayerSn;					//最后时间排序那个人的sn
	ProvInfo _queryProvInfo;
	/// <summary>
	/// Holds both the escort phase and the cart: -1 or 0 for none, PHASE_OFFSET plus the config ID
	/// when a cart is only chosen, and the bare config ID while escorting. OnSelectCar,
	/// OnStartEscort, OnProvenderComplete, RemoveAllProv and the CompleteTime setter change it.
	/// </summary>
	private int _prov_id = -1;
	public bool IsReqEscortFirst = true;
	/// <summary>
	/// Reset to -1 at the start of AddPlayers so the first entry with any non-negative cd wins the
	/// longest-cd comparison.
	/// </summary>
	private int lastCD = -1;
	#endregion

	#region 挑战炼狱
	// [i]= sn monsters_id
	public int[] mGroupDungeonData = null;
	/// <summary>
	/// Set from the kill-count message. The array above is indexed by
	/// MiscGroupDungeonPorxy.GetItemIndex of a gather item ID and holds the gather count the server
	/// reported for that item.
	/// </summary>
	public int mGroupDungeonMonsterCount = 0;
	#endregion

	#region 祭神
	public GroupFeteData mGroupFeteData = null;
	public List<GroupFeteHistory> mGroupFeteHistory = null;
	/// <summary>
	/// A plain static delegate rather than an event, so any code can assign or replace it;
	/// OnResetFeteCount calls it with the next and the current fete count.
	/// </summary>
	public static Action<int, int> OnReceivedResetData;
	#endregion

	#region 界主争霸
	public bool CanGetTerritoryAward = false;
	public List<TerritoryInfo> TerritoryInfos = null;
	public string TerritoryGroupName = null;
	public string TerritoryPlayerName = null;
	public List<TerritoryRankInfo> TerritoryRankInfos = null;
	public int TerritoryFlagHp = 0;
	public int TerritoryFlagMaxHp = 0;
	public string CurrentTerritoryOccupyName = null;
	public int TerritoryRank = 0;
	public string OccupyGroupName = null;
	public string OccupyGroupLeaderName = null;

	/// <summary>
	/// Four slots, one per rank from 1 to GROUP_TERRITORY_RANK_COUNT; a slot stays null when no
	/// group with that rank came in the last score list.
	/// </summary>
	public TerritoryGroupRanInfo[] TerritoryTopThree = new TerritoryGroupRanInfo[GROUP_TERRITORY_RANK_COUNT];
	#endregion

	#region 巨额冲值返利
	/// <summary>
	/// Claim flags addressed by level; 100 bits are reserved.
	/// </summary>
	private BitMask levelup_award = new BitMask(100);	//巨额冲值返利领取标志

	public bool IsLevelGiftAwarded(int level)
	{
		return levelup_award.IsSet(level);
	}

	/// <summary>
	/// The bit is set before the activity manager recounts, so the recount runs after the local
	/// flag has changed.
	/// </summary>
	public void SetLevelGiftAwarded(int level)
	{
		levelup_award.Set(level, true);
		Global.activity_mgr.CheckActiveCount();
	}

	/// <summary>
	/// Loads the flags from the limit-time level-up block of the extended data.
	/// </summary>
	public void ReadLevelUpGift(IntPtr extDataPtr)
	{
		IntPtr ptr = Proto.ExtData.get_limit_time_levelup(extDataPtr);
		levelup_award.Read(ptr);
	}
	#endregion

	#region 限时红利
	/// <summary>
	/// Claim flags used by the soul level-up handlers further down in this class.
	/// </summary>
	private BitMask soulLevelup_award = new BitMask(MAX_HOT_ACTIVITY_SUBGROUP);	//怒气提升领取标志
	/// <summary>
	/// Entry point for activity messages. It reads the sub-activity id once and hands the message
	/// on; ids with no case are ignored, since the switch has no default. Several branches pass the
	/// whole packet because their handler extracts its own sub-message, while the rest pass the
	/// sub-message already extracted.
	/// </summary>
	public void OnActivity(IntPtr ptr)
	{
		int subid = C2SActivity.get_subid(ptr);
		LOG.Trace("[ActivityData] OnActivity(IntPtr ptr) subID={0}", subid);
		switch (subid)
		{
		case (int)SubActivity.KING_DEFENCE:
			OnHandleKingDefence(ptr);
			break;
		case (int)SubActivity.ONLINE_ARENA:
			OnHandleBattleField(ptr); // 处理战场积分
			break;
		case (int)SubActivity.ONLINE_ARENA_MATCH_RESULT:
			OnHandleBattleFieldMatchResult(ptr); // 处理玩家匹配返回
			break;
		case (int)SubActivity.WORLD_BOSS:
			OnWorldBossProto(ptr);
			break;
		case (int)SubActivity.OFFLINE_ARENA:
			OnHandleOfflineArena(ptr);
			break;
		case (int)SubActivity.MAZE_FIND_GEM:
			MazeFindGemProcess(C2SActivity.get_mazefindgem(ptr));
			break;
		case (int)SubActivity.RIDING_ALONE:
			OnHandleRidingAlone(C2SActivity.get_riding_alone(ptr));
			break;
		case (int)SubActivity.QUESTION:
			QuestionProcess(ptr);		// 答题
			break;
		case (int)SubActivity.BORROW_ARROW:
			OnHandleBorrowArrow(C2SActivity.get_boat_arrow(ptr));
			break;
		case (int)SubActivity.SLIDE_BOTTLE:
			OnSlideBottleProcess(ptr);	// 夺宝
			break;
		case (int)SubActivity.WARLORDS:
			OnHandleWarlord(C2SActivity.get_warlords(ptr));
			break;
		case (int)SubActivity.GROUP_PRAY:			// 帮会祈福
			OnGroupPrayProcess(C2SActivity.get_group_pray(ptr));
			break;
		case (int)SubActivity.GROUP_FETE:			// 帮会祭祀
			OnGroupFeteProcess(C2SActivity.get_group_fete(ptr));
			break;
		case (int)SubActivity.PROVENDER:			// 粮车
			OnEscortForage(C2SActivity.get_provender(ptr));
			break;
		case (int)SubActivity.GROUP_TREE:
			OnGroupTreeActProcess(C2SActivity.get_group_tree(ptr));
			break;
		case (int)SubActivity.GROUP_DUNGEON:			// 炼狱
			OnHandleGroupDungeon(C2SActivity.get_group_dungeon(ptr));
			break;
		case (int)SubActivity.GROUP_TERRITORY:		// 界主争霸
			OnHandleGroupTerritory(C2SActivity.get_group_territory(ptr));
			break;
		case (int)SubActivity.SOUL_LEVEL_UP:			// 怒气提升
			OnHotSoulLevelUp(C2SActivity.get_soul_level_up(ptr));
			break;
		case (int)SubActivity.FIGHT_VAL:				// 战力提升
			OnHotFightVal(C2SActivity.get_fitht_val(ptr));
			break;
		case (int)SubActivity.NEW_LEVEL_UP:			// 进阶奖励
			OnHotLvUp(C2SActivity.get_new_levelup(ptr));
			break;
		case (int)SubActivity.HORSE_FEEDBACK:		// 培养骑战术
			OnHotHorseTrain(C2SActivity.get_horse_feedback(ptr));
			break;
		case (int)SubActivity.EQUIP_VAL:						// 强化装备
			OnHotEquipVal(C2SActivity.get_equipment_val(ptr));
			break;
		case (int)SubActivity.COST_VIP:						// 消费VIP
			if (MainPlayer.Instance != null)
			{
				MainPlayer.Instance.OnHandleConstAmount(C2SActivity.get_cost_amount(ptr));
			}
			break;
		case (int)SubActivity.TL_PAY_AMOUNT:					// 充值返利
			OnConsumeIngot(C2SActivity.get_tl_pay_amount(ptr));
			break;
		case (int)SubActivity.TL_PAY_AMOUNT_N1:				// 充值返利(1元档)
			OnRechargeAwardN1(C2SActivity.get_tl_pay_amount_n1(ptr));
			break;
		case (int)SubActivity.SOUL_TEMPLE:						// 王宫祈福 
			MainPlayer.Instance.OnHandleSoulTemple(ptr);
			break;
		case (int)SubActivity.TL_VIP_LVUP:						// VIP返利
			MainPlayer.Instance.OnRcvVipTLAwardFlag(C2SActivity.get_tl_vip_lvup(ptr));
			break;
		case (int)SubActivity.MARS_TOWER:							// 战神塔挑战
			OnHandleAresTower(C2SActivity.get_mars_tower(ptr));
			break;
		case (int)SubActivity.LOGIN_GIFT:							// 登录有礼
			OnRcvdTLLoginGift(C2SActivity.get_login_gift(ptr));
			break;
		case (int)SubActivity.LEVEL_FUND:							// 等级基金
			OnLevelFundAwarded(C2SActivity.get_level_fund(ptr));
			break;
		case (int)SubActivity.MONTHCARD_GIFT:						// 月卡每日奖励
			OnMonthCardAward(C2SActivity.get_monthcard_gift(ptr));
			break;
		case (int)SubActivity.IMPERIAL_CONTEST:					// 擂台争霸 
			OnHandleContest(C2SActivity.get_imperial_contest(ptr));
			break;
		case (int)SubActivity.SWORD_POOL:							// 剑池刷新 
			IntPtr swordPtr = C2SActivity.get_sword_pool(ptr);
			// Stored without raising any event.
			mSwordPool = C2SActivity.SwordPool.get_sword_pool_data(swordPtr);
			break;
		case (int)SubActivity.SINGLE_PAY:							// 单笔充值 
			MainPlayer.Instance.ReadSinglePayActivtyData(C2SActivity.get_single_pay(ptr));
			break;
		case (int)SubActivity.TL_PAY_BACK:							// 充值返利
			MainPlayer.Instance.ReadTLPayBackAmountActivtyData(C2SActivity.get_tl_pay_backamount(ptr));
			break;
		case (int)SubActivity.TIMELIMIT_ITEM_EXCHANGE:	// 道具兑换
			OnTimeLimitItemExchange(C2SActivity.get_time_limit_item_exchange(ptr));
			break;
		case (int)SubActivity.SKY_BOOK:							// 天机秘文
			OnHotSkyBookVal(C2SActivity.get_sky_book(ptr));
			break;
		case (int)SubActivity.STAR_POINT:							// 星位培养
			OnHotStarPostVal(C2SActivity.get_star_point(ptr));
			break;
		case (int)SubActivity.WING_FEED_BACK:					// 羽翼培养
			OnHotWingVal(C2SActivity.get_wing_feed_back(ptr));
			break;
		case (int)SubActivity.CROSS_1V1:							// 跨服1v1竞技
			MainPlayer.Instance.ReadCurrentCrossBattleData(C2SActivity.get_cross_1v1(ptr), 56);
			break;
		case (int)SubActivity.CROSS_3V3:							// 跨服3v3争霸
			MainPlayer.Instance.ReadCurrentCrossBattleData(C2SActivity.get_cross_3v3(ptr), 57);
			break;
		case (int)SubActivity.LUCKY_WHEEL:						// 摇钱树
			OnHandleLuckyWheel(C2SActivity.get_lucky_wheel(ptr));
			break;
		case (int)SubActivity.MONTHCARD_PRE:					// 赠送月卡活动
			OnHandleMonthcardPresented(C2SActivity.get_monthcard_presented(ptr));
			break;
		case (int)SubActivity.ELITE_DUNGEON:
			IntPtr edPtr = C2SActivity.get_elite_dungeon(ptr);
			int edSubId = C2SActivity.EliteDungeon.get_subid(edPtr);
			// Only the finished-status sub-message of the elite dungeon is acted on; other sub ids
			// are dropped here.
			if (edSubId == (int)SubActivity.ELITE_DUNGEON_FINISHED_STATUS)
			{
				MainPlayer.Instance.SyncEliteChallege(C2SActivity.EliteDungeon.get_finished(edPtr));
			}
			break;
		case (int)SubActivity.LUCK_REDENVELOPE:
			MainPlayer.Instance.ReadLuckRedEnvelope(C2SActivity.get_luck_redenvelope(ptr));
			break;
		case (int)SubActivity.ROOM_ESCAPE:
			OnRoomEscapeData(C2SActivity.get_room_escape(ptr));
			break;
		case (int)SubActivity.BLESS_TEMPLE:						// 祈福活动
			MainPlayer.Instance.OnHandleBlessTemple(ptr);
			break;
		case (int)SubActivity.FREE_TREASURE:					// 乱斗战场
			OnFreeTreesure(C2SActivity.get_free_treasure(ptr));
			break;
		case (int)SubActivity.TL_PURCHASE:						// 商城推荐-格兰罗德
			OnTLPurchase(C2SActivity.get_tl_purchase(ptr));
			break;	
		case (int)SubActivity.SLAY_OCCUPY:						// 斩首占旗
			OnBeheadedCampture(C2SActivity.get_beheaded_captureflag(ptr));
			break;
		}
	}


	#region 战神塔
	/// <summary>
	/// Uses the riding-alone data type; finish_level and use_time come from challenge updates or
	/// ext data, rank from the self-rank reply, and each write raises OnAresTowerUpdate.
	/// </summary>
	RidingAloneChallengeData mAresTowerChanllengeData = new RidingAloneChallengeData();
	List<RidingAloneRankInfo> mAresTowerRankData = new List<RidingAloneRankInfo>();
	public static event Action OnAresTowerUpdate = null;
	public static event Action OnAresTowerRank = null;

	/// <summary>
	/// Returns the live list, not a copy; its contents are replaced on the next rank reply.
	/// </summary>
	public List<RidingAloneRankInfo> GetAresTowerRankList()
	{
		return mAresTowerRankData;
	}
	public RidingAloneChallengeData GetAresTowerChanllengeData()
	{
		return mAresTowerChanllengeData;
	}
	/// <summary>
	/// Ext data goes through the same handler as the live update, so loading at login also raises
	/// OnAresTowerUpdate.
	/// </summary>
	public void ReadAresTower(IntPtr extObj)
	{
		OnHandleAresTowerChallenge(ExtData.get_mars_tower_data(extObj));
	}
	private void OnHandleAresTower(IntPtr ptr)
	{
		int subid = C2SActivity.MarsTower.get_subid(ptr);
		switch (subid)
		{
		case (int)SubRidingAlone.QUERY_RESP:
			OnHandleAresTowerRank(C2SActivity.MarsTower.get_query_resp(ptr));
			break;
		case (int)SubRidingAlone.QUERY_SELF_RESP:
			OnHandleAresTowerSelfRank(C2SActivity.MarsTower.get_query_self_resp(ptr));
			break;
		case (int)SubRidingAlone.UPDATE:
			OnHandleAresTowerChallenge(C2SActivity.MarsTower.get_update(ptr));
			break;
		}
	}
	/// <summary>
	/// Rebuilds the list from scratch; an empty reply leaves it empty and still notifies listeners.
	/// </summary>
	private void OnHandleAresTowerRank(IntPtr ptr)
	{
		mAresTowerRankData.Clear();
		int count = MarsTowerRank.rank_info_size(ptr);
		for (int i = 0; i < count; i++)
		{
			RidingAloneRankInfo info = new RidingAloneRankInfo();
			IntPtr item = MarsTowerRank.get_rank_info(ptr, i);
			info.sn = MarsTowerInfo.get_player_sn(item);
			info.name = MarsTowerInfo.get_name(item);
			info.level = MarsTowerInfo.get_level(item);
			info.fight_value = MarsTowerInfo.get_fight_value(item);
			info.finish_level = MarsTowerInfo.get_finish_level(item);
			info.use_time = MarsTowerInfo.get_use_time(item);
			mAresTowerRankData.Add(info);
		}
		if (OnAresTowerRank != null)
			OnAresTowerRank();
	}
	/// <summary>
	/// Only the rank is updated; finish level and time keep their last values.
	/// </summary>
	private void OnHandleAresTowerSelfRank(IntPtr ptr)
	{
		mAresTowerChanllengeData.rank = Proto.Index.get_index(ptr);
		if (OnAresTowerUpdate != null)
			OnAresTowerUpdate();
	}
	private void OnHandleAresTowerChallenge(IntPtr ptr)
	{
		mAresTowerChanllengeData.finish_level = MarsTowerData.get_finish_level(ptr);
		mAresTowerChanllengeData.use_time = MarsTowerData.get_use_time(ptr);
		if (OnAresTowerUpdate != null)
			OnAresTowerUpdate();
	}
	#endregion
	#region 战场
	public delegate void OnMatchResultDelegate(bool isSucces);
	public static event OnMatchResultDelegate OnMatchResult;

	void OnHandleBattleField(IntPtr ptr)
	{
		IntPtr battle_ptr = C2SActivity.get_online_arena_update(ptr);
		SyncBattleField(battle_ptr);
	}

	/// <summary>
	/// On failure the previous opponent data is kept; listeners learn the outcome from the flag
	/// passed to OnMatchResult.
	/// </summary>
	void OnHandleBattleFieldMatchResult(IntPtr ptr)
	{
		IntPtr match_ptr = C2SActivity.get_online_arena_match_result(ptr);
		bool isSuccess = C2SActivity.MatchResult.get_success(match_ptr);
		if (isSuccess)
		{
			mBattleFieldMatchData.Sn			= C2SActivity.MatchResult.get_sn(match_ptr);
			mBattleFieldMatchData.Name		= C2SActivity.MatchResult.get_name(match_ptr);
			mBattleFieldMatchData.Camp		= C2SActivity.MatchResult.get_camp(match_ptr);
			mBattleFieldMatchData.Occupation = C2SActivity.MatchResult.get_occupation(match_ptr);
			mBattleFieldMatchData.Level		= C2SActivity.MatchResult.get_level(match_ptr);
			mBattleFieldMatchData.FightValue = C2SActivity.MatchResult.get_fight_value(match_ptr);
			mBattleFieldMatchData.TotalCount = C2SActivity.MatchResult.get_total_count(match_ptr);
			mBattleFieldMatchData.WinCount	= C2SActivity.MatchResult.get_win_count(match_ptr);
		}

		if (OnMatchResult != null)
			OnMatchResult(isSuccess);
	}

	public void ReadBattleField(IntPtr extObj)
	{
		IntPtr battle_ptr = ExtData.get_online_arena(extObj);
		SyncBattleField(battle_ptr);
	}

	/// <summary>
	/// Each counter is written only when present in the message, so a partial update keeps the
	/// other counters. Serves both live updates and ext data.
	/// </summary>
	public void SyncBattleField(IntPtr ptr)
	{
		if (Proto.OnlineArena.has_win_count(ptr)) mBattleFieldData.BattleFieldWinCount = Proto.OnlineArena.get_win_count(ptr);
		if (Proto.OnlineArena.has_fail_count(ptr)) mBattleFieldData.BattleFieldFailCount = Proto.OnlineArena.get_fail_count(ptr);
		if (Proto.OnlineArena.has_draw_count(ptr)) mBattleFieldData.BattleFieldDrawCount = Proto.OnlineArena.get_draw_count(ptr);
	}


	#endregion

	
	#region 斩首占旗
	public static event Action<BeheadedCamptureData>	OnBeheadedCamptureMyScore = null;
	public static event Action<BeheadedCamptureData>	OnBeheadedCamptureQualifyingRemainTime = null;
	public static event Action<BeheadedCamptureData>	OnBeheadedCamptureReadyRemainTime = null;
	public static event Action<BeheadedCamptureData>	OnBeheadedCamptureQualifying = null;
	public static event Action<BeheadedCamptureData>	OnBeheadedCamptureSelfOccupRank = null;
	public static event Action<BeheadedCamptureData>	OnBeheadedCamptureTotalRank = null;
	public static event Action<BeheadedCamptureData>	OnBeheadedCamptureEndData = null;
	public static event Action<BeheadedCamptureData>	OnBeheadedCamptureWeekRank = null;

	/// <summary>
	/// Every case syncs one part of the shared beheadedCamptureData and raises its own event with
	/// that same object, so listeners read the whole state, not just the changed part. Unknown sub
	/// ids change nothing.
	/// </summary>
	private void OnBeheadedCampture(IntPtr ptr)
	{
		int subId = C2SActivity.BeheadedCaptureFlag.get_subid(ptr);
		switch (subId)
		{
		case (int)SubBeheadedCamuflag.KILL_INFO:
			{
				IntPtr tempPtr = C2SActivity.BeheadedCaptureFlag.get_my_qualifying_score(ptr);
				beheadedCamptureData.myscore = C2SActivity.BeheadedCaptureFlag.MyScore.get_score(tempPtr);
				if (OnBeheadedCamptureMyScore != null)
				{
					OnBeheadedCamptureMyScore(beheadedCamptureData);
				}
			}
			break;
		case (int)SubBeheadedCamuflag.QUALIFYING_REMAIN_TIME:
			{
				IntPtr tempPtr = C2SActivity.BeheadedCaptureFlag.get_qualifying_remain_time(ptr);
				// The remaining time is stored and also seeds a new CDObject; the countdown object
				// is replaced on every message rather than adjusted.
				beheadedCamptureData.qualifyingRemainTime = Proto.Index.get_index(tempPtr);
				
				//更新CD时间
				beheadedCamptureData.mapFirstTime = new CDObject(beheadedCamptureData.qualifyingRemainTime);

				//抛出时间倒计时变化事件
				if (OnBeheadedCamptureQualifyingRemainTime != null)
				{
					OnBeheadedCamptureQualifyingRemainTime(beheadedCamptureData);
				}
			}
			break;
		case (int)SubBeheadedCamuflag.READY_REMAIN_TIME:
			{
				IntPtr tempPtr = C2SActivity.BeheadedCaptureFlag.get_ready_remain_time(ptr);
				beheadedCamptureData.readyRemainTime = Proto.Index.get_index(tempPtr);

				//更新CD时间
				beheadedCamptureData.mapSecondTime = new CDObject(beheadedCamptureData.readyRemainTime);

				//抛出时间倒计时变化事件
				if (OnBeheadedCamptureReadyRemainTime != null)
				{
					OnBeheadedCamptureReadyRemainTime(beheadedCamptureData);
				}
			}
			break;
		case (int)SubBeheadedCamuflag.QUALIFYING_RANK:
			{
				IntPtr tempPtr = C2SActivity.BeheadedCaptureFlag.get_qualifying_rank_resp(ptr);
				beheadedCamptureData.SyncQualifying(tempPtr);
				if (OnBeheadedCamptureQualifying != null)
				{
					OnBeheadedCamptureQualifying(beheadedCamptureData);
				}
			}
			break;
		case (int)SubBeheadedCamuflag.SELF_OCCUPATION:
			{
				IntPtr tempPtr = C2SActivity.BeheadedCaptureFlag.get_self_occupation_resp(ptr);
				beheadedCamptureData.SyncSelfOccuptionRank(tempPtr);
				if (OnBeheadedCamptureSelfOccupRank != null)
				{
					OnBeheadedCamptureSelfOccupRank(beheadedCamptureData);
				}
			}
			break;
		case (int)SubBeheadedCamuflag.OCCUPATION:
			{
				IntPtr tempPtr = C2SActivity.BeheadedCaptureFlag.get_occupation_resp(ptr);
				beheadedCamptureData.SyncTotalOccupationData(tempPtr);
				if(OnBeheadedCamptureTotalRank != null)
				{
					OnBeheadedCamptureTotalRank(beheadedCamptureData);
				}
			}
			break;
		case (int)SubBeheadedCamuflag.OCCUPATIONEND:
			{
				IntPtr tempPtr = C2SActivity.BeheadedCaptureFlag.get_occupation_end_resp(ptr);
				beheadedCamptureData.SyncEndData(tempPtr);
				if (OnBeheadedCamptureEndData != null)
				{
					OnBeheadedCamptureEndData(beheadedCamptureData);
				}
			}
			break;
		case (int)SubBeheadedCamuflag.WEEK:
			{
				IntPtr tempPtr = C2SActivity.BeheadedCaptureFlag.get_week_resp(ptr);
				beheadedCamptureData.SyncWeekData(tempPtr);
				if (OnBeheadedCamptureWeekRank != null)
				{
					OnBeheadedCamptureWeekRank(beheadedCamptureData);
				}
			}
			break;
		}
	}

	/// <summary>
	/// Each BC request builds a message, sets one request type on it, sends it and disposes it when
	/// the using block ends; nothing local changes until the matching reply arrives in
	/// OnBeheadedCampture.
	/// </summary>
	public void BCReqEnter()
	{
		using (var msg = new BeheadedCamptureMsg())
		{
			msg.ReqEnter();
			msg.Send();
		}
	}

	public void BCReqQualifyingRank()
	{
		using (var msg = new BeheadedCamptureMsg())
		{
			msg.ReqQualifyingRank();
			msg.Send();
		}
	}

	//请求自己的占领排行
	public void BCReqSelfOccupation()
	{
		using (var msg = new BeheadedCamptureMsg())
		{
			msg.ReqSelfOccupation();
			msg.Send();
		}
	}

	//请求占领排行
	public void BCReqOccupationTotal()
	{
		using (var msg = new BeheadedCamptureMsg())
		{
			msg.ReqOccupationTotal();
			msg.Send();
		}
	}

	//请求本周排行
	public void BCReqWeekRank()
	{
		using (var msg = new BeheadedCamptureMsg())
		{
			msg.ReqWeekRank();
			msg.Send();
		}
	}
	#endregion

	public static event Action OnStartBorrowArrowEvent = null;
	/// <summary>
	/// Only the new-arrows reply is acted on; it carries no data and just fires
	/// OnStartBorrowArrowEvent.
	/// </summary>
	private void OnHandleBorrowArrow(IntPtr ptr)
	{
		int subid = C2SActivity.BoatArrow.get_subid(ptr);
		if (subid == (int)SubActivity.NEW_ARROWS_REQ_RESP)
		{
			if (OnStartBorrowArrowEvent != null)
				OnStartBorrowArrowEvent();
		}
	}


	#region 充值返利
	/// <summary>
	/// The bit for config tier i is i + 1, so tier 0 uses bit 1; the tier helpers below start
	/// counting at bit 1.
	/// </summary>
	private BitMask consumeIngot_award = new BitMask(MAX_HOT_ACTIVITY_SUBGROUP);	//充值返利领取标志

	// 检查充值返利配置
	public static bool CheckConsumeIngotConfig()
	{
		// Both failures return false, but only a null config array shows a prompt; HasConsumeIngot
		// and HasConsumeIngotAward call this, so they show it on every call while that array is
		// absent.
		if (Global.config.tl_pay_amount == null)
		{
			LOG.Trace("充值返利配置错误 Global.config.tl_pay_amount=null");
			return false; 
		}
		TLPayAmountConfig[] items = Global.config.tl_pay_amount.config;
		if (items == null)
		{
			GameMessgeUI.ShowPrompt("没有充值返利奖励的数据配置！", false);
			return false;
		}
		return true;
	}

	// 是否领取
	public bool IsConsumeIngotAward(int index)
	{
		// Takes the raw bit number, unlike IsRcvdConsumeIngotAward, which adds one to a zero-based
		// tier index.
		return consumeIngot_award.IsSet(index);
	}

	// 提前数据库数据
	public void ReadConsumeIngot(IntPtr extDataPtr)
	{
		// Loads the claim flags from the tl_pay_amount block of the extended data.
		LOG.Trace("充值返利 BitMask数据返回");
		IntPtr tptr = ExtData.get_tl_pay_amount_data(extDataPtr);
		IntPtr intptr = TLPayAmountData.get_tl_pay_amount_data(tptr);
		consumeIngot_award.Read(intptr);
	}

	// 判断小红点
	/// <summary>
	/// 有未领取的奖励
	/// </summary>
	/// <returns></returns>
	public bool HasConsumeIngot()
	{
		// True as soon as any configured tier is unclaimed, whatever the paid amount. With three
		// tiers and bits 1 and 2 set, bit 3 is clear, so the result is true.
		if (!CheckConsumeIngotConfig())
			return false;
		TLPayAmountConfig[] items = Global.config.tl_pay_amount.config;
		for (int i = 0; i < items.Length; i++)
		{
			if (!IsConsumeIngotAward(i + 1))
				return true;
		}
		return false;
	}
	/// <summary>
	/// Like HasConsumeIngot, but the tier also has to be paid for: with only bit 3 clear, the
	/// result is true only when TLAccumulatePay is at least items[2].value.
	/// </summary>
	public bool HasConsumeIngotAward()
	{
		if (!CheckConsumeIngotConfig())
			return false;
		TLPayAmountConfig[] items = Global.config.tl_pay_amount.config;
		for (int i = 0; i < items.Length; i++)
		{
			if (!IsConsumeIngotAward(i + 1) && MainPlayer.Instance.TLAccumulatePay >=items[i].value)
				return true;
		}
		return false;
	}
	// 充值返利 广播 
	public static event Action OnEventConsumeIngotAward;
	/// <summary>
	/// The server flags are read into the mask before listeners are told.
	/// </summary>
	public void OnConsumeIngot(IntPtr ptr)
	{
		ptr = C2SActivity.TLPayAmount.get_flag_info(ptr);
		consumeIngot_award.Read(ptr);
		if (OnEventConsumeIngotAward != null)
			OnEventConsumeIngotAward();
	}
	// 领取充值返利奖励
	public ChargeAwardStatus GetConsumeIngotAwardStatus(int index, int amount)
	{
		// Example: for amount 100 with TLAccumulatePay 80 the result is NOT_CHARGE_ENOUGH; with
		// 120 paid it is RECEIVED if bit index + 1 is set, else CAN_RECEIVE.
		if (MainPlayer.Instance.TLAccumulatePay < amount)
		{
			return ChargeAwardStatus.NOT_CHARGE_ENOUGH;
		}
		else if (IsRcvdConsumeIngotAward(index))
		{
			return ChargeAwardStatus.RECEIVED;
		}
		return ChargeAwardStatus.CAN_RECEIVE;
	}
	public bool IsRcvdConsumeIngotAward(int index)
	{ 
		return consumeIngot_award.IsSet(index + 1);
	}
	/// <summary>
	/// Sends the tier index as given; the local mask changes only when the server's flag message
	/// reaches OnConsumeIngot.
	/// </summary>
	public void ReqConsumeIngotAward(int index)
	{
		using (var msg = new ConsumeIngotAwardMsg())
		{
			msg.SetIndex(index);
			msg.Send(); 
		}
	}
	#endregion

	#region 擂台争霸
	public void ClearContestRankData()
	{
		// Dereferences the list, so Clear calls this before dropping it.
		mContestRankData.Clear();
	}
	/// <summary>
	/// List replies rebuild their list and raise their event; the score reply is stored; the three
	/// remaining-time replies go straight to their events and are not stored.
	/// </summary>
	private void OnHandleContest(IntPtr ptr)
	{
		int subId = C2SActivity.ImperialContest.get_subid(ptr);
		switch (subId)
		{
		case (int)SubContest.S2C_SUMARRY_RESP:
			OnHandleContestSummary(C2SActivity.ImperialContest.get_summary_resp(ptr));
			break;
		case (int)SubContest.S2C_DAILY_MEDAL_RESP:
			OnHandleContestDaily(C2SActivity.ImperialContest.get_daily_medal_resp(ptr));
			break;
		case (int)SubContest.S2C_WEEK_MEDAL_RESP:
			OnHandleContestWeek(C2SActivity.ImperialContest.get_week_medal_resp(ptr));
			break;
		case (int)SubContest.S2C_TRYOUT_RANK_RESP:
			OnHandleContestRankInfo(C2SActivity.ImperialContest.get_tryout_rank_resp(ptr));
			break;
		case (int)SubContest.S2C_KNOCKOUT_RANK_RESP:
			OnHandleContestFixtures(C2SActivity.ImperialContest.get_knockout_rank_resp(ptr));
			break;
		case (int)SubContest.S2C_MY_SCORE:
			IntPtr ptrScore = C2SActivity.ImperialContest.get_my_tryout_score(ptr);
			mContestScore = C2SActivity.ImperialContest.MyScore.get_score(ptrScore);
			if (OnContestMyScoreChanged != null)
			{
				OnContestMyScoreChanged();
			}
			break;
		case (int)SubContest.S2C_TRYOUT_REMAIN_TIME:
			IntPtr ptrTryOut = C2SActivity.ImperialContest.get_tryout_remain_time(ptr);
			int remainTimeTryOut = Proto.Index.get_index(ptrTryOut);
			if (OnContestTryoutRemainTime != null)
			{
				OnContestTryoutRemainTime(remainTimeTryOut);
			}
			break;
		case (int)SubContest.S2C_READY_REMAIN_TIME:
			IntPtr ptrReady = C2SActivity.ImperialContest.get_ready_remain_time(ptr);
			int remainTimeReady = Proto.Index.get_index(ptrReady);
			if (OnContestReadyRemainTime != null)
			{
				OnContestReadyRemainTime(remainTimeReady);
			}
			break;
		case (int)SubContest.S2C_FIGHT_REMAIN_TIME:
			IntPtr ptrFight = C2SActivity.ImperialContest.get_fight_remain_time(ptr);
			int remainTimeFight = Proto.Index.get_index(ptrFight);
			if (OnContestFightRemainTime != null)
			{
				OnContestFightRemainTime(remainTimeFight);
			}
			break;
		}
	}
	/// <summary>
	/// Both champions are cleared first, so one absent from this summary leaves its field null
	/// instead of stale.
	/// </summary>
	private void OnHandleContestSummary(IntPtr ptr)
	{
		mContestSummaryDailyKemp = mContestSummaryWeekKemp = null;
		if(C2SActivity.ImperialContest.Summary.has_day_champion(ptr))
		{
			mContestSummaryDailyKemp = ContestPlayerData.Create(C2SActivity.ImperialContest.Summary.get_day_champion(ptr));
		}
		if(C2SActivity.ImperialContest.Summary.has_week_champion(ptr))
		{
			mContestSummaryWeekKemp = ContestPlayerData.Create(C2SActivity.ImperialContest.Summary.get_week_champion(ptr));
		}
		if(OnContestSummaryResult != null)
		{
			OnContestSummaryResult();
		}
	}

	/// <summary>
	/// Rebuilds the daily list, skipping entries that ContestPlayerData.Create returns as null, and
	/// sorts it by ascending rank when it has more than one entry. The week and rank-list handlers
	/// below follow the same pattern.
	/// </summary>
	private void OnHandleContestDaily(IntPtr ptr)
	{
		mContestDailyData.Clear();
		int c = ImperialContestRank.rank_info_size(ptr);
		for(int i = 0; i < c; ++ i)
		{
			ContestPlayerData pd = ContestPlayerData.Create(ImperialContestRank.get_rank_info(ptr, i));
			if(pd != null)
			{
				mContestDailyData.Add(pd);
			}
		}
		if(mContestDailyData.Count > 1)
		{
			mContestDailyData.Sort(CompareByRank);		// cs列表按照名次排序
		}
		if(OnContestDailyResult != null)
		{
			OnContestDailyResult();
		}
	}

	private void OnHandleContestWeek(IntPtr ptr)
	{
		mContestWeekData.Clear();
		int c = ImperialContestRank.rank_info_size(ptr);
		for(int i = 0; i < c; ++ i)
		{
			ContestPlayerData pd = ContestPlayerData.Create(ImperialContestRank.get_rank_info(ptr, i));
			if(pd != null)
			{
				mContestWeekData.Add(pd);
			}
		}
		if(mContestWeekData.Count > 1)
		{
			mContestWeekData.Sort(CompareByRank);	// cs列表按照名次排序
		}
		if(OnContestWeekResult != null)
		{
			OnContestWeekResult();
		}
	}

	private void OnHandleContestRankInfo(IntPtr ptr)
	{
		mContestRankData.Clear();
		int c = ImperialContestRank.rank_info_size(ptr);
		for(int i = 0; i < c; ++ i)
		{
			ContestPlayerData pd = ContestPlayerData.Create(ImperialContestRank.get_rank_info(ptr, i));
			if(pd != null)
			{
				mContestRankData.Add(pd);
			}
		}
		if(mContestRankData.Count > 1)
		{
			mContestRankData.Sort(CompareByRank);	// cs列表按照名次排序
		}
		if(OnContestRankResult != null)
		{
			OnContestRankResult();
		}
	}
	/// <summary>
	/// Unlike the other contest lists this array is not cleared, so slots absent from the reply
	/// keep their earlier player. Rank 1 goes to slot 0 and rank 16 to slot 15; a rank of 0 or
	/// above 16 is logged and skipped.
	/// </summary>
	private void OnHandleContestFixtures(IntPtr ptr)
	{
		int c = ImperialContestRank.rank_info_size(ptr);
		for(int i = 0; i < c; ++ i)
		{
			IntPtr r = ImperialContestRank.get_rank_info(ptr, i);
			int rank = ImperialContestInfo.get_rank(r);
			if(rank <= 0 || rank > mContestFixturesData.Length)
			{
				MyDebug.Log("赛程的名次不对");
				continue;
			}
			if(mContestFixturesData[rank - 1] == null)
			{
				mContestFixturesData[rank - 1] = ContestPlayerData.Create(r);
			}
			else
			{
				mContestFixturesData[rank - 1].SetProperty(r);
			}
		}
		if(OnContestFixturesResult != null)
		{
			OnContestFixturesResult();
		}
	}
	/// <summary>
	/// 用于去名次排序
	/// </summary>
	/// <param name="x"></param>
	/// <param name="y"></param>
	/// <returns></returns>
	private static int CompareByRank(ContestPlayerData x, ContestPlayerData y)
	{ 
		// Ascending order: ranks 3, 1, 2 sort to 1, 2, 3. The offline arena overload with the same
		// name sorts the other way.
		return x.rank - y.rank; 
	}
	// 界面事件
	public static event Action OnContestSummaryResult;				// 获得赛季冠军
	public static event Action OnContestDailyResult;					// 获得每日本服今日榜
	public static event Action OnContestWeekResult;					// 获得上周冠军榜
	public static event Action OnContestFixturesResult;				// 赛程
	public static event Action OnContestRankResult;					// 获得排行榜
	public static event Action OnContestMyScoreChanged;				// 我的临阵得分
	public static event Action<int> OnContestTryoutRemainTime;	// 临阵砺兵剩余时间
	public static event Action<int> OnContestReadyRemainTime;	// 战斗准备剩余时间
	public static event Action<int> OnContestFightRemainTime;	// 战斗剩余时间
	#endregion

	#region 创建假数据
	/// <summary>
	/// Fills addProvList with generated carts. It indexes provYZList by the loop counter, so
	/// InitProvYZ must have filled at least MaxHorseNum lane positions first.
	/// </summary>
	public void TestData()
	{
		for (int i = 0; i < MaxHorseNum; ++i)
		{
			ProvInfo info = new ProvInfo();
			info.player_sn = i;
			info.level = i;
			info.player_name = "player_name" + i;
			info.group_name = "group_name" + i;
			info.provender_id = i % 5;
			info.complete_time = i * 200 + 200;
			info.camp = i % 5;
			info.intercept_count = 5;
			info.provYZ = provYZList[i];
			addProvList.Add(info);
		}
	}
	bool _IsReqFreeHorse = true;				//是否请求免费选马
	/// <summary>
	/// The setter stores the raw flag; the getter also needs no cart chosen, so it reads false once
	/// EscortPhase leaves NO_SELECT_HORSE, whatever was stored.
	/// </summary>
	public bool IsReqFreeHorse { 
		set{
			_IsReqFreeHorse = value;
		}
		get{
			if (!IsSelectedHorse && _IsReqFreeHorse)
			{
				return true;
			}
			return false;
		}
	}
	/// <summary>
	/// 只有当退出界面和领取奖励的时候调用
	/// </summary>
	public void ResetProvender()
	{
		// Only the first-request flag is reset; cart lists and _prov_id are untouched.
		IsReqEscortFirst = true;
	}

	/// <summary>
	/// 当前用户是否正在护送
	/// </summary>
	public bool IsEscorting
	{
		get{
			return EscortPhase == ESCORT_ING;
		}
	}

	/// <summary>
	/// 是否已经选择马匹
	/// </summary>
	public bool IsSelectedHorse
	{
		get	{
			return EscortPhase != NO_SELECT_HORSE;
		}
	}

	/// <summary>
	/// -1 = 没有选择粮车
	///  0 = 只选择粮车
	///  1 = 正在护送
	/// </summary>
	public int EscortPhase
	{
		// Examples: -1 and 0 give NO_SELECT_HORSE, PHASE_OFFSET + 2 gives ONLY_SELECT_HORSE, and 2
		// gives ESCORT_ING.
		get
		{
			int ret = NO_SELECT_HORSE;
			if (_prov_id >= PHASE_OFFSET)
			{
				ret = ONLY_SELECT_HORSE;
			}
			else if (_prov_id > 0 && _prov_id < PHASE_OFFSET)
			{
				ret = ESCORT_ING;
			}
			return ret;
		}
	}

	/// <summary>
	/// 当前已经护送完成时间
	/// </summary>
	public int CompleteTime
	{
		get	{
			return _completeTime;
		}
		// Besides storing the time, a _prov_id of 0 is turned into -1, the lane positions are
		// built if still empty, and IsReqEscortFirst is set again.
		set	{
			_completeTime = value;
			if (_prov_id == 0)
			{
				_prov_id = -1;
			}
			if (provYZList.Count <= 0)
			{
				InitProvYZ();
			}
			// 开始护送
			IsReqEscortFirst = true;
		}
	}

	/// <summary>
	/// 可领取奖励的CD时间
	/// </summary>
	public int ProvenderCDTime{
		get{
			return _provender_cd_time;
		}
		set{
			_provender_cd_time = value;
		}
	}

	/// <summary>
	/// With the default bounds this is 500 - (-400) = 900 units.
	/// </summary>
	public float RUN_WAY_LENGTH{
		get{
			return RUN_END_X - RUN_START_X;
		}
	}

	/// <summary>
	/// 每个列表最大粮车显示数量
	/// </summary>
	public int MaxHorseNum{
		get{return Global.config.provender.Visible_Count;}
	}

	/// <summary>
	/// 重新随机一个马需要的元宝
	/// </summary>
	public int ReSelectCostGold{
		get{return Global.config.provender.Amount_Refresh_Cost;}
	}
	
	/// <summary>
	/// 还能免费护送次数
	/// </summary>
	public int RemainTimes{
		// Free entries of the provender activity minus the entries used, never below 0: 3 allowed
		// and 5 used gives 0.
		get{
			ActivityReference activeInfo = Global.activity_mgr.GetReference(29);//limit_time_act_cycle.Act_Provender
			if (activeInfo == null) return 0;
			int usedTimes = MainPlayer.Instance.GetActEnterCount(activeInfo.ID);
			int maxProvenderTimes = activeInfo.FreeEnterCount;
			int RemainTimes = maxProvenderTimes - usedTimes;
			return RemainTimes < 0 ? 0 : RemainTimes;
		}
	}

	/// <summary>
	/// 当前剩余的重置粮车个数
	/// </summary>	
	public int CurrentFreeRefreshCount
	{
		get
		{
			// Same clamp as RemainTimes, using the free refresh count from config and the
			// PROV_REFRESH usage counter.
			int refreshCount = MaxFreeRefreshCount - MainPlayer.Instance.GetProvenderEnterCount(ProvenderCountID.PROV_REFRESH);
			if (refreshCount < 0)
			{ refreshCount = 0; }
			return refreshCount;
		}
	}
	/// <summary>
	/// 每天最大刷新粮车次数
	/// </summary>
	public int MaxFreeRefreshCount
	{
		get { return Global.config.provender.Free_Refresh_Count; }
	}

	public int InterceptCount
	{ 
		get {
			// Config Player_Intercept minus the PLAYER_INTERCEPT uses, floored at 0.
			int used	= MainPlayer.Instance.GetProvenderEnterCount(ProvenderCountID.PLAYER_INTERCEPT);
			int left = Global.config.provender.Player_Intercept - used;
			return	left < 0 ? 0 : left;
		}
	}

	/// <summary>
	/// 获得粮车的ID
	/// </summary>
	public int ProvId
	{
		get { return _prov_id; }
		set { _prov_id = value; }
	}

	/// <summary>
	/// 当前粮车的下标
	/// </summary>
	public int ProvIndex
	{ 
		// -1 when the chosen cart's ID, with the offset stripped, is not in the config table.
		get {return ProvIDToIndex(_prov_id); }
	}

	/// <summary>
	/// 拦截次数
	/// </summary>
	public int MaxInterceptCount
	{
		get{ return Global.config.provender.Prov_Intercept; }
	}

	public ProvInfo QueryProvInfo
	{
		get {return _queryProvInfo;}
	}

	public int ImmeediateCost
	{ 
		get{
			int ret = 0;
			ProvenderInfoConfig pic = Instance.GetProvenderInfoConfig(_prov_id);
			if (pic != null)
			{
				ret = pic.Immeediate_Cost;
			}
			return ret;
		}
	}

	public int InterceptMsgCount
	{
		get{
			return interceptMsgList.Count;
		}
	}

	public  bool IsSelectedMe
	{
		get { return escortSelectedSn == MainPlayer.Instance.Sn; }
	}

	/// <summary>
	/// Strips the offset and compares the chosen cart's quality with the highest quality among the
	/// other config entries; only a strictly higher value counts. With qualities 1, 2, 3 and cart 3
	/// chosen, 3 &gt; 2 gives true; if another entry also has 3 the result is false, and an ID not
	/// in the table leaves selVal at 0 and gives false.
	/// </summary>
	public bool IsMaxQualitySelected
	{
		get
		{
			int prov_id = _prov_id >= PHASE_OFFSET ? _prov_id - PHASE_OFFSET : _prov_id;
			int selVal = 0;
			int maxVal = 0;
			ProvenderInfoConfig pic = null;
			ProvenderInfoConfig[] infos = Global.config.provender.Info;
			if (infos != null)
			{
				for (int i = 0; i < infos.Length; ++i)
				{
					pic = infos[i];
					if (pic.ID == prov_id)
					{
						selVal = pic.Quality;
					}
					else if (pic.Quality > maxVal)
					{
						maxVal = pic.Quality;
					}
				}
			}
			return selVal > maxVal;
		}
	}

	/// <summary>
	/// Config ID of the cart owned by escortSelectedSn, or 0 when that cart is not shown.
	/// </summary>
	public int SelectedProvID
	{
		get{ 
			int ret = 0;
			ProvInfo info = GetProvInfoBySn(escortSelectedSn);
			if (info != null)
			{
				ret = info.provender_id;
			}
			return ret;
		}
	}

	/// <summary>
	/// Advances each shown cart's countdown before testing it, so calling this also moves carts
	/// along the road; it counts carts whose cd is still positive.
	/// </summary>
	public int GetProvCount()
	{
		int ret = 0;
		foreach (ProvInfo pi in snDictionary.Values)
		{
			if (pi != null)
			{
				UpdateProvCD(pi);
				if (pi.cdtime > 0)
				{
					ret++;
				}
			}
		}
		return ret;
	}
	#endregion

	#region 临时数据
	/// <summary>
	/// Carts currently on the road view, keyed by owner sn, so one per player.
	/// </summary>
	Dictionary<int, ProvInfo> snDictionary = new Dictionary<int, ProvInfo>();

	/// <summary>
	/// Parsed carts waiting to be merged into snDictionary by GetAddEnumerator.
	/// </summary>
	List<ProvInfo> addProvList = new List<ProvInfo>();	//临时列表
	#endregion

	#region 路线
	/// <summary>
	/// One screen position per lane, indexed by lane number and built once by InitProvYZ.
	/// </summary>
	List<ProvYZ> provYZList = new List<ProvYZ>();
	#region 跑道
	/// <summary>
	/// Pool of free lane numbers in shuffled order; AddPlayers takes from the front, and removing a
	/// cart puts its lane back at the end.
	/// </summary>
	List<int> runwayList		= new List<int>();
	#endregion

	/// <summary>
	/// Road start and end x; GetRoadX maps a countdown between these two.
	/// </summary>
	float RUN_START_X = -400;		// 起点临界点
	float RUN_END_X = 500;			// 终点临界点

	/// <summary>
	/// Runs only while the position list is empty. With three lanes: lane 0 sits at (-340, 80,
	/// -150), lane 1 at (-320, 60, -300) and lane 2 at (-300, 40, -450); the lane numbers are then
	/// shuffled into the free pool.
	/// </summary>
	public void InitProvYZ()
	{
		if (provYZList.Count <= 0)
		{
			float TOP_Y = 100.0f;
			float TOP_Y_SPACED = 20.0f;
			for (int i = 1; i <= MaxHorseNum; i++)
			{
				ProvYZ yz		= new ProvYZ();
				yz.x				= i * 20 - 360;
				yz.y				= TOP_Y - TOP_Y_SPACED * i;
				yz.z				= -i * 150;
				yz.runway		= i - 1;
				provYZList.Add(yz);
				runwayList.Add(i - 1);
			}
			GlobalFun.RandSortArray(runwayList);	// 打乱顺序
		}
	}

	/// <summary>
	/// Refills the pool with lanes 0 to MaxHorseNum - 1 in random order; the positions in
	/// provYZList stay as they are.
	/// </summary>
	void ResetRunway()
	{
		runwayList.Clear();
		for (int i = 0; i < MaxHorseNum; i++)
		{
			runwayList.Add(i);
		}
		GlobalFun.RandSortArray(runwayList);		// 打乱顺序
	}

	/// <summary>
	/// 求出时间的百分比求出X坐标
	/// </summary>
	/// <returns>The road x.</returns>
	/// <param name="scale">Scale.</param>
	public float GetRoadX(float scale)
	{
		// The input is the share of time still left, so it is flipped: 1 places the cart at -400,
		// 0.25 gives 0.75 × 900 - 400 = 275, and 0 gives 500.
		scale = 1.0f - scale;
		if (scale < 0f)
		{
			return RUN_END_X;
		}
		return RUN_WAY_LENGTH * scale + RUN_START_X;
	}

	/// <summary>
	/// 通过当前时间和总时间求坐标
	/// </summary>
	/// <returns>The road x.</returns>
	/// <param name="cdtime">Cdtime.</param>
	/// <param name="totalTime">Total time.</param>
	public float GetRoadX(int cdtime, int totalTime)
	{
		// Float division avoids integer truncation: 300 s left of 1200 gives 0.25 and an x of 275.
		return GetRoadX(cdtime / (float)totalTime);
	}
	#endregion

	#region 读取配置
	/// <summary>
	/// 通过角色ID获得配置信息
	/// </summary>
	public RoleReference GetRoleRefByID(int ID)
	{
		return Global.role_mgr.GetReference(ID);
	}
	
	/// <summary>
	/// 通过马的ID获得参考数据
	/// </summary>
	public ProvenderInfoConfig GetProvenderInfoConfig(int ID)
	{
		// Scans the whole table without stopping, so with repeated IDs the last match wins; null
		// when nothing matches or the table is absent.
		ProvenderInfoConfig ret = null;
		ProvenderInfoConfig[] infos = Global.config.provender.Info;
		if (infos != null)
		{
			for (int i =0; i < infos.Length; ++i)
			{
				if (infos[i].ID == ID)
				{ 
					ret = infos[i];
				}
			}
		}
		return ret;
	}

	/// <summary>
	/// 通过马的ID获得完成时间
	/// </summary>
	public int GetHorseCompleteTime(int ID)
	{
		int ret = 0;
		ProvenderInfoConfig pic = GetProvenderInfoConfig(ID);
		if (pic != null)
		{
			ret = pic.CompleteTime;
		}
		return ret;
	}

	/// <summary>
	/// 通过下标索引获得马的ID
	/// </summary>
	public int IndexToProvID(int index)
	{
		// 0 when the table is absent or the index is past its end.
		int ret = 0;
		ProvenderInfoConfig[] infos = Global.config.provender.Info;
		if (infos != null)
		{
			if (index < infos.Length)
			{
				ret = infos[index].ID;
			}
		}
		return ret;
	}

	/// <summary>
	/// 通过马的ID获得当前下标
	/// </summary>
	public int ProvIDToIndex(int ID)
	{
		// Accepts both encodings of _prov_id: PHASE_OFFSET + 4 and 4 both look up config ID 4.
		if (ID >= PHASE_OFFSET)
		{
			ID -= PHASE_OFFSET;
		}
		int ret = -1;
		ProvenderInfoConfig[] infos = Global.config.provender.Info;
		if (infos != null)
		{
			for (int i = 0; i < infos.Length; ++i)
			{
				if (infos[i].ID == ID)
				{
					ret = i;
					break;
				}
			}
		}
		else
		{
			LOG.Trace("Global.config.provender.Info = null");
		}
		return ret;
	}
	#endregion

	/// <summary>
	/// 通过玩家的Sn获得CD时间
	/// </summary>
	/// <returns>The complete CD.</returns>
	/// <param name="sn">Sn.</param>
	public int GetCompleteCD(ProvInfo provInfo)
	{
		// 护送时间不显示小数
		return (int)(provInfo.complete_time - GlobalFun.GetServerNowSecond());
	}

	/// <summary>
	/// 获得玩家信息
	/// </summary>
	/// <returns>The prov info.</returns>
	/// <param name="sn">Sn.</param>
	public ProvInfo GetProvInfoBySn(int sn)
	{
		// Returns null and logs a trace when the sn has no cart on the view.
		ProvInfo ret = null;
		if (!snDictionary.TryGetValue(sn, out ret))
		{
			LOG.Trace("No Find ProvInfo by sn={0}", sn);
		}
		return ret;
	}

	/// <summary>
	/// 通过粮车ID获得当前信息
	/// </summary>
	public ProvInfo GetProvInfoByID(int ID)
	{
		// First cart in dictionary order whose config ID matches; several players can run the same
		// cart type, so which of them is returned is not fixed.
		ProvInfo ret = null;
		foreach (ProvInfo pi in snDictionary.Values)
		{
			if ((pi != null) && (pi.provender_id == ID))
			{
				ret = pi;
				break;
			}
		}
		return ret;
	}

	/// <summary>
	/// 获得当前自己的ProvInfo
	/// </summary>
	public ProvInfo GetMyProvInfo()
	{
		// Null unless escorting, even if the player's cart is still in the dictionary.
		if (!IsEscorting) return null;
		return GetProvInfoBySn(MainPlayer.Instance.Sn);
	}

	public ProvInfo GetSelectProvInfo()
	{
		return GetProvInfoBySn(escortSelectedSn);
	}

	/// <summary>
	/// 获取粮车迭代器
	/// </summary>
	/// <returns>The enumerator.</returns>
	public IEnumerable<ProvInfo> GetEnumerator()
	{
		// Lazy iterator over the shown carts; snDictionary must not change while a caller loops
		// over it, or the Dictionary enumerator throws.
		foreach (ProvInfo pi in snDictionary.Values)
		{
			if (pi != null)
			{
				yield return pi;
			}
		}
	}

	/// <summary>
	/// Lazy merge of pending carts: each non-null one is written into snDictionary when it is
	/// reached. A cart for an sn already shown replaces it without being yielded; new ones and null
	/// entries are yielded. The pending list is cleared, and a final null yielded as an end marker,
	/// only when the caller runs the loop to the end.
	/// </summary>
	public IEnumerable<ProvInfo> GetAddEnumerator()
	{
		int count = addProvList.Count;
		for (int i = 0; i < count; i++)
		{
			ProvInfo pi = addProvList[i];
			if (pi != null)
			{
				if (snDictionary.ContainsKey(pi.player_sn))
				{
					snDictionary[pi.player_sn] = addProvList[i];
					LOG.Trace("AddEnumerator continue: sn={0}", pi.player_sn);
					continue;
				}
				snDictionary[pi.player_sn] = addProvList[i];
				LOG.Trace("AddEnumerator: sn={0}", pi.player_sn);
			}
			yield return addProvList[i];
		}
		addProvList.Clear();
		yield return null;
	}

	#region 拦截广播
	/// <summary>
	/// Intercept reports shown to the player; OnIntercept keeps only the ten newest.
	/// </summary>
	List<string> interceptMsgList = new List<string>();
	public IEnumerable<string> GetInterceptMsgEnumerator()
	{
		int count = interceptMsgList.Count;
		for (int i = 0; i < count; i++)
		{
			yield return interceptMsgList[i];
		}
	}

	/// <summary>
	/// 清空所有拦截信息
	/// </summary>
	public void RemoveAllInterceptMsg()
	{
		// Listeners are notified so the report view can empty.
		interceptMsgList.Clear();
		if (OnEventInterceptMsg != null)
			OnEventInterceptMsg();
	}
	#endregion

	/// <summary>
	/// 清空added列表
	/// </summary>
	public void RemoveAddProvList()
	{
		addProvList.Clear();
	}

	/// <summary>
	/// Fixed set 0, 10, 20 and so on up to 90.
	/// </summary>
	public int[] GetRoadY()
	{
		int MAX = 10;
		const int SEP = 10;
		int[] yInfo = new int[MAX];
		for (int i = 0; i < MAX; i++)
		{
			yInfo[i] = SEP * i;
		}
		return yInfo;
	}

	/// <summary>
	/// 获得Y的N组数
	/// </summary>
	/// <returns>The road y.</returns>
	public int[] GetRoadY(uint n)
	{
		// n random values, each a multiple of 10 from 0 to 90, since Next excludes its upper bound
		// of 10.
		const int MAX = 10;
		const int MIN = 0;
		const int SEP = 10;
		System.Random ro = new System.Random();
		int[] yInfo = new int[n];
		for (int i = 0; i < n; i++)
		{
			yInfo[i] = SEP * ro.Next(MIN, MAX);
		}
		return yInfo;
	}

	/// <summary>
	/// 获得Y的一组数
	/// </summary>
	/// <returns>The road int y.</returns>
	public int GetRoadIntY()
	{
		return GetRoadY(1)[0];
	}

	/// <summary>
	/// 获得Z的一组数
	/// </summary>
	/// <returns>The road Int.</returns>
	public float GetRoadIntZ(float y)
	{
		// Thresholds fall from 100 in steps of 30, and once y meets one it meets every later one,
		// so the result is -40 × MaxHorseNum when y ≥ 100 - 30 × (MaxHorseNum - 1), else 0. With 4
		// lanes, y = 50 gives -160 and y = 5 gives 0.
		float retZ = 0f;
		float MAX = 100.0f;
		float SEP = 30.0f;

		for (int i = 1; i <= MaxHorseNum; i++)
		{
			if (y >= MAX)
			{
				retZ = -i * 40;
			}
			MAX -= SEP;
		}
		return retZ;
	}

	/// <summary>
	/// 更新CD时间
	/// </summary>
	public void UpdateCLAllPlayerCD()
	{
		foreach (ProvInfo pi in snDictionary.Values)
		{
			if (pi != null)
			{
				UpdateProvCD(pi);
			}
		}
	}

	/// <summary>
	/// 更新临时列表的CD
	/// </summary>
	public void UpdateTmpCLAllPlayerCD()
	{
		// Advances the countdown of pending carts and drops null entries from the pending list;
		// AddPlayers calls this to place new carts for the first time.
		int count = addProvList.Count;
		for (int i = 0; i < count; i++)
		{
			ProvInfo pi = addProvList[i];
			if (pi != null)
			{
				UpdateProvCD(pi);
			}
			else
			{
				addProvList.RemoveAt(i);
				count = addProvList.Count;
			}
		}
	}

	/// <summary>
	/// Subtracts the seconds since this cart's last stamp and moves the stamp forward, so repeated
	/// calls never count the same time twice; x is then recomputed from the config total. Example:
	/// 600 s left, 30 s passed, total 1200 gives 570, then 570 / 1200 = 0.475 and x = 0.525 × 900 -
	/// 400 = 72.5. A cart at 0 or below is not touched.
	/// </summary>
	void UpdateProvCD(ProvInfo provInfo)
	{
		if ((provInfo != null)
			&& (provInfo.cdtime > 0))
		{
			long curTimestamp = GlobalFun.GetSecondTimestamp();
			provInfo.cdtime -= (int)(curTimestamp - provInfo.secondTimestamp);
			provInfo.secondTimestamp = curTimestamp;
			int yzTime = GetHorseCompleteTime(provInfo.provender_id);
			provInfo.provYZ.x = GetRoadX(provInfo.cdtime, yzTime);
		}
	}

	/// <summary>
	/// 移除某个粮车
	/// </summary>
	/// <param name="sn">Sn.</param>
	public void RemoveProv(int sn)
	{
		// The cart's lane goes back to the free pool before the entry is removed; an unknown sn is
		// ignored.
		if (snDictionary.ContainsKey(sn))
		{
			ProvInfo pi = snDictionary[sn];
			if (pi != null)
			{
				runwayList.Add(pi.provYZ.runway);
			}
			snDictionary.Remove(sn);
		}
	}

	/// <summary>
	/// 移除所有Prov
	/// </summary>
	public void RemoveAllProv()
	{
		// Resets the lane pool, the selection and the shown carts; the pending list is left as it
		// is.
		ResetRunway();
		_prov_id = -1;
		snDictionary.Clear();
	}

	/// <summary>
	/// 移除所有粮车,只保留自己,
	/// 其他玩家看自己的粮车拖到别的轨道上是应该砍掉的
	/// </summary>
	void RemoveOtherProv()
	{
		// The player's own cart and its lane survive; every other cart's lane returns to the pool
		// so the next list can reuse it.
		ProvInfo myProvInfo = null;
		foreach (int sn in snDictionary.Keys)
		{
			ProvInfo pi = snDictionary[sn];
			if (pi != null)
			{
				if (sn != MainPlayer.Instance.Sn)
				{ 
					runwayList.Add(pi.provYZ.runway);
				}
				else
				{
					myProvInfo = pi;
				}
			}
		}
		snDictionary.Clear();
		if (myProvInfo != null)
		{
			LOG.Trace("RemoveOtherProv() mypi  MainPlayer.Instance.Sn=" + MainPlayer.Instance.Sn);
			snDictionary[MainPlayer.Instance.Sn] = myProvInfo;
		}
	}

	#region 奖励公式
	/// <summary>
	/// 拦截的奖励
	/// </summary>
	/// <returns>The intercept awarded.</returns>
	public bool GetInterceptAwarded(int prov_id
		, int prov_owner_lv
		, int level_interval
		, ref int money
		, ref int exp
		, ref int honour)
	{
		// Config lookup, then the level-gap rate: the first Intercept_Rate row whose LevelInterval
		// is at least level_interval, or 0 if none matches, which zeroes the award. The base comes
		// from the owner's level. Example: base money 10000, cart Rate 5000, success rate 2000 and
		// gap rate 8000 give 0.5 × 10000 × 0.2 × 8000 / 10000 = 800.
		ProvenderInfoConfig pi = Instance.GetProvenderInfoConfig(prov_id);
		ProvenderConfig pc = Global.config.provender;
		if (pi == null)
			return false;
		if (level_interval == (int)InterceptPeopleLevel.LevelOutOfBal)
			return false;
		if (pc.Intercept_Rate == null)
			return false;

		// 等级区间
		int level_interval_rate = 0;
		for (int i = 0; i < pc.Intercept_Rate.Length; i++)
		{
			if (level_interval <= pc.Intercept_Rate[i].LevelInterval)
			{
				level_interval_rate = pc.Intercept_Rate[i].Rate;
				break;
			}
		}

		if (!GetAwardByLevel(prov_owner_lv, ref money, ref exp, ref honour))
			return false;

		// 成功率
		float SProb = Global.config.provender.Intercept_Success_Rate / 10000f;

		money = (int)((pi.Rate / 10000f) * money * SProb * level_interval_rate / 10000f);
		exp = (int)((pi.Rate / 10000f) * exp * SProb * level_interval_rate / 10000f);
		honour = (int)((pi.Rate / 10000f) * honour * SProb * level_interval_rate / 10000f);
		return true;
	}

	/// <summary>
	/// 计算拦截的奖励
	/// </summary>
	/// <param name="prov_id">Prov identifier.</param>
	/// <param name="money">Money.</param>
	/// <param name="exp">Exp.</param>
	/// <param name="honour">Honour.</param>
	public void GetProvenderInterceptAward(int prov_id, ref int money, ref int exp, ref int honour)
	{
		ProvInfo pi = GetProvInfoByID(prov_id);
		// No cart of that id: the award is left as it is.
		if (pi == null)
			return;
		// The base award uses the local player's level rather than the cart owner's; it is then
		// reduced by the cart's intercept count.
		GetProvenderAward(prov_id, ref money, ref exp, ref honour);
		GetInterceptedAward(prov_id, pi.intercept_count, ref money, ref exp, ref honour);
	}
	/// <summary>
	/// If the selected cart is not shown, SelectedProvID returns 0 and that ID is looked up.
	/// </summary>
	public void GetSelectedProvenderAward(ref int money, ref int exp, ref int honour)
	{
		GetProvenderInterceptAward(SelectedProvID, ref money, ref exp, ref honour);
	}

	/// <summary>
	/// 我自己护送完成的奖励
	/// </summary>
	/// <returns>The my provender complete award.</returns>
	public void GetMyProvenderCompleteAward(int prov_id, int inter_count, ref int money, ref int exp, ref int honour)
	{
		// Full award for the cart, then cut by the number of times the server says it was
		// intercepted.
		GetProvenderAward(prov_id, ref money, ref exp, ref honour);
		GetInterceptedAward(prov_id, inter_count, ref money, ref exp, ref honour);
	}

	/// <summary>
	/// 被抢后计算减少后的奖励
	/// </summary>
	public void GetInterceptedAward(int prov_id, int intercept_count, ref int money, ref int exp, ref int honour)
	{
		ProvenderInfoConfig pi = Instance.GetProvenderInfoConfig(prov_id);
		if (pi == null)
			return;
		// Each intercept removes Intercept_Success_Rate ten-thousandths: 2 intercepts at 2000 give
		// (10000 - 4000) / 10000 = 0.6, so 1000 money becomes 600.
		float ratio = (10000 - intercept_count * Global.config.provender.Intercept_Success_Rate) / 10000f;
		money = (int)(money * ratio);
		exp = (int)(exp * ratio);
		honour = (int)(honour * ratio);
	}

	/// <summary>
	/// 获得一个粮车的奖励
	/// </summary>
	/// <returns>The provender award.</returns>
	/// <param name="prov_id">Prov_id.</param>
	public void GetProvenderAward(int prov_id, ref int money, ref int exp, ref int honour)
	{
		// Base award from the local player's level scaled by the cart's Rate in ten-thousandths:
		// 2000 money with Rate 15000 gives 3000. With no config or no level row, the ref values
		// are left unchanged.
		ProvenderInfoConfig pic = Instance.GetProvenderInfoConfig(prov_id);
		if (pic != null)
		{
			if (!GetAwardByLevel(MainPlayer.Instance.Level, ref money, ref exp, ref honour))
				return;
			money = (int)(money * (pic.Rate / 10000.0f));
			exp = (int)(exp * (pic.Rate / 10000.0f));
			honour = (int)(honour * (pic.Rate / 10000.0f));
		}
	}
	#endregion

	#region 请求处理
	/// <summary>
	/// 选择完马之后请求开始护送
	/// </summary>
	public void ReqRefreshSelectCar()
	{
		// Any exception while building or sending becomes an error prompt instead of reaching the
		// caller.
		try
		{
			using (EscortForageCarMsg msg = new EscortForageCarMsg())
			{
				LOG.Trace("get_choose_req()-----");
				msg.get_choose_req();
				msg.Send();
			}
		}
		catch (System.Exception)
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.PROVENDER_REQ_RE_SELECT_FAIL), false);
		}
	}

	/// <summary>
	/// 开始护送
	/// </summary>
	public void ReqStartEscort()
	{
		using (EscortForageCarMsg msg = new EscortForageCarMsg())
		{
			LOG.Trace("ReqStartEscort()");
			msg.get_escort_req();
			msg.Send();
		}
	}

	/// <summary>
	/// 刷新促进车
	/// </summary>
	public void ReqRefreshEoragePlayer()
	{
		using (EscortForageCarMsg msg = new EscortForageCarMsg())
		{
			LOG.Trace("ReqRefreshEoragePlayer() lastPlayerSn={0}", lastPlayerSn);
			msg.get_refresh_req();
			msg.Send();
		}
	}

	/// <summary>
	/// 补充最久玩家
	/// </summary>
	public void ReqAppendEoragePlayer()
	{
		// Asks for one more cart; lastPlayerSn comes from the last list AddPlayers parsed.
		using (EscortForageCarMsg msg = new EscortForageCarMsg())
		{
			msg.get_append_req(lastPlayerSn, APPEND_PLAYER);
			msg.Send();
		}
	}

	/// <summary>
	/// 立即完成
	/// </summary>
	public void ReqImmediatelyComplete()
	{
		try
		{
			using (EscortForageCarMsg msg = new EscortForageCarMsg())
			{
				LOG.Trace("ReqImmediatelyComplete()");
				msg.get_immediately_req();
				msg.Send();
			}
		}
		catch (System.Exception)
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.PROVENDER_REQ_IMMEDIATELY_FAIL), false);
		}
	}

	/// <summary>
	/// 砸他
	/// </summary>
	public void ReqHeadOffPlayer()
	{
		using (EscortForageCarMsg msg = new EscortForageCarMsg())
		{
			LOG.Trace("ReqHeadOffPlayer() escortSelectedSn=" + escortSelectedSn);
			// Nothing is sent when the selected cart is not on the view; the message is still
			// disposed by the using block.
			ProvInfo info = GetProvInfoBySn(escortSelectedSn);
			if (info != null)
			{
				msg.get_intercept_req(escortSelectedSn, info.begin_time);
				msg.Send();
			}
		}
	}
	
	public void ReqQuerySelectPlayer()
	{ 
		ReqQueryPlayer(escortSelectedSn);
	}

	public void ReqQueryPlayer(int sn)
	{
		using (EscortForageCarMsg msg = new EscortForageCarMsg())
		{
			LOG.Trace("请求-粮车信息查询 ReqQueryPlayer() sn={0}", sn);
			msg.get_query_player(sn);
			msg.Send();
		}
	}
	#endregion

	#region 解释
	/// <summary>
	/// Fills only the identity and intercept fields; countdown, timestamp and lane are not set.
	/// OnQueryEesp uses it for the query reply.
	/// </summary>
	ProvInfo ParseProvInfo(IntPtr obj)
	{
		return new ProvInfo
		{
			player_sn = Proto.C2SActivity.Provender.Info.get_player_sn(obj),
			level = Proto.C2SActivity.Provender.Info.get_level(obj),
			player_name = Proto.C2SActivity.Provender.Info.get_player_name(obj),
			group_name = Proto.C2SActivity.Provender.Info.get_group_name(obj),
			provender_id = Proto.C2SActivity.Provender.Info.get_provender_id(obj),
			camp = Proto.C2SActivity.Provender.Info.get_camp(obj),
			intercept_count = Proto.C2SActivity.Provender.Info.get_prov_intercept(obj),
			inter_sn = Proto.C2SActivity.Provender.Info.get_inter_sn(obj),
			inter_name = Proto.C2SActivity.Provender.Info.get_inter_name(obj),
		};
	}

	/// <summary>
	/// 解释玩家列表
	/// </summary>
	void AddPlayers(IntPtr subptr, int type = 0)
	{
		// Each entry claims the free lane at the front of the pool; when the pool runs out, the
		// rest of the reply is dropped. The longest remaining cd decides lastPlayerSn. A parse
		// failure shows a prompt, and carts added before it stay pending.
		try{
			int count = Proto.C2SActivity.Provender.InfoArray.info_size(subptr);
			LOG.Trace("+++++++++++++++++++++++++++++++++count={0}", count);
			lastCD = -1;
			for (int i = 0; i < count; i++)
			{
				if (runwayList.Count <= 0)
				{
					LOG.Trace("跑道数量不足 MaxHorseNum=" + MaxHorseNum);
					break;
				}
				IntPtr item = Proto.C2SActivity.Provender.InfoArray.get_info(subptr, i);

				int player_sn	= Proto.C2SActivity.Provender.Info.get_player_sn(item);
				int level		= Proto.C2SActivity.Provender.Info.get_level(item);
				string pname	= Proto.C2SActivity.Provender.Info.get_player_name(item);
				string gname	= Proto.C2SActivity.Provender.Info.get_group_name(item);
				int provender_id = Proto.C2SActivity.Provender.Info.get_provender_id(item);
				int camp		= Proto.C2SActivity.Provender.Info.get_camp(item);
				int intercept_count = Proto.C2SActivity.Provender.Info.get_prov_intercept(item);
				int cd_time	= Proto.C2SActivity.Provender.Info.get_cd_time(item);
				int escort_time	= Proto.C2SActivity.Provender.Info.get_escort_time(item);

				ProvInfo pi 	= new ProvInfo();
				pi.player_sn	= player_sn;
				pi.level			= level;
				pi.player_name	= pname;
				pi.group_name	= gname;
				pi.provender_id	= provender_id;
				pi.begin_time	= escort_time;
				pi.cdtime = cd_time;
				pi.camp = camp;
				pi.intercept_count = intercept_count;
				pi.secondTimestamp = GlobalFun.GetSecondTimestamp();
				pi.provYZ = provYZList[runwayList[0]];
				runwayList.RemoveAt(0);
				LOG.Trace("Provender: player_name={0} sn={1}  cdtime={2}  totalCDTime={3} prov_id={4}",
					pname, player_sn, cd_time, GetHorseCompleteTime(provender_id), provender_id);
				addProvList.Add(pi);

				// Using >= lets a later entry with an equal cd take lastPlayerSn.
				if (cd_time >= lastCD)
				{
					lastCD = cd_time;
					lastPlayerSn = player_sn;
				}
			}
			// The player's own cart is in snDictionary rather than in this reply, so it is
			// compared separately and wins only with a strictly larger cd.
			ProvInfo mypi = GetMyProvInfo();
			if (mypi != null && mypi.cdtime > lastCD)
			{
				lastPlayerSn = MainPlayer.Instance.Sn;
			}
			LOG.Trace("MaxCDTime Player Sn={0}", lastPlayerSn);
			// 第一次刷新
			UpdateTmpCLAllPlayerCD();
		}
		catch (System.Exception)
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.PROVENDER_RTN_PARSE_PLAYER_FAIL), false);
		}
	}

	/// <summary>
	/// 拦截没发的奖励
	/// </summary>
	/// <returns>The intercept award.</returns>
	public bool GetInterceptAward(int prov_id
		, int level_interval
		, ref int money
		, ref int exp
		, ref int honour)
	{
		// Same formula as GetInterceptAwarded, but the base award comes from the local player's
		// level and the config itself is also checked for null.
		ProvenderInfoConfig pi = Instance.GetProvenderInfoConfig(prov_id);
		ProvenderConfig pc = Global.config.provender;

		if (level_interval == (int)InterceptPeopleLevel.LevelOutOfBal)
			return false;
		if (pc == null || pc.Intercept_Rate == null)
			return false;

		// 等级区间
		int level_interval_rate = 0;
		for (int i = 0; i < pc.Intercept_Rate.Length; i++)
		{
			if (level_interval <= pc.Intercept_Rate[i].LevelInterval)
			{
				level_interval_rate = pc.Intercept_Rate[i].Rate;
				break;
			}
		}

		if (!GetAwardByLevel(MainPlayer.Instance.Level, ref money, ref exp, ref honour))
			return false;

		// 成功率
		float SProb = pc.Intercept_Success_Rate / 10000f;

		money = (int)((pi.Rate / 10000f) * money * SProb * (level_interval_rate / 10000f));
		exp = (int)((pi.Rate / 10000f) * exp * SProb * (level_interval_rate / 10000f));
		honour = (int)((pi.Rate / 10000f) * honour * SProb * (level_interval_rate / 10000f));
		return true;
	}
	/// <summary>
	/// Levels are 1-based: level 1 reads row 0, and a level of 0 or past the table returns false
	/// with the ref values untouched. p2, p3 and p4 of the row become money, exp and honour.
	/// </summary>
	bool GetAwardByLevel(int level, ref int money, ref int exp, ref int honour)
	{
		MiscReference m = Global.misc_mgr.GetMiscReference(MiscConfig.PROVENDER);
		if (m == null)
			return false;
		if (m.misc_conf == null) 
			return false;

		level--;

		if (level < 0 || level > m.misc_conf.Length - 1)
			return false;
		money = m.misc_conf[level].p2;
		exp = m.misc_conf[level].p3;
		honour = m.misc_conf[level].p4;
		return true;
	}
	#endregion

	#region 事件
	// 选择马
	public static event Action OnEventRefreshSelectCar;	// 刷新选择马
	// 列表
	public static event Action OnEventRefreshPlayer;		// 刷新列表
	public static event Action OnEventAddPlayer;			// 添加列表玩家
	// 粮车信息查询
	public static event Action OnEventQueryPlayer;		// 刷新列表
	public static event Action OnEventProvenderComplete;	// 护送完成
	public static event Action OnEventInterceptMsg;		// 拦截报告
	public static event Action<int> OnEventRemoveProvender;// 从新随机一个玩家

	/// <summary>
	/// Routes provender sub-messages; unknown ids fall into the empty default.
	/// </summary>
	public void OnEscortForage(IntPtr ptr)
	{
		int subId = C2SActivity.Provender.get_subid(ptr);
		switch (subId)
		{
		case (int)SubProvender.S2C_CHOOSE_RESP:				// 选择马
			OnSelectCar(C2SActivity.Provender.get_choose_resp(ptr));
			break;
		case (int)SubProvender.S2C_ESCORT_RESP:				// 开始护送
			OnStartEscort(C2SActivity.Provender.get_escort_resp(ptr));
			break;
		case (int)SubProvender.S2C_REFRESH_RESP:			// 刷新列表
			OnRefreshPlayers(C2SActivity.Provender.get_refresh_resp(ptr));
			break;
		case (int)SubProvender.S2C_APPEND_RESP:				// 补充玩家
			OnAppendPlayers(C2SActivity.Provender.get_append_resp(ptr));
			break;
		case (int)SubProvender.S2C_INTERCEPT_INFO:			// 拦截
			OnIntercept(C2SActivity.Provender.get_intercept_info(ptr));
			break;
		case (int)SubProvender.S2C_COMPLETE:					// 护送完成
			OnProvenderComplete(C2SActivity.Provender.get_complete(ptr));
			break;
		case (int)SubProvender.S2C_OVERDUE:					// 粮车过期
			OnRemoveProvender(C2SActivity.Provender.get_overdue(ptr));
			break;
		case (int)SubProvender.S2C_QUERY_RESP:				// 粮车信息查询
			OnQueryEesp(C2SActivity.Provender.get_query_resp(ptr));
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// When the cart exists, the parsed info is stored and listeners notified. When it is gone, the
	/// selected cart is removed and one replacement requested; other result types do nothing.
	/// </summary>
	void OnQueryEesp(IntPtr obj)
	{
		Proto.C2SActivity.Provender.QueryResult.Type qtype = Proto.C2SActivity.Provender.QueryResult.get_type(obj);
		if (qtype == Proto.C2SActivity.Provender.QueryResult.Type.Exist)
		{
			IntPtr info = Proto.C2SActivity.Provender.QueryResult.get_info(obj);
			_queryProvInfo = ParseProvInfo(info);
			LOG.Trace("返回-粮车信息查询 OnQueryEesp() sn={0}, intercept_count={1}, MaxInterceptCount={2}", 
				_queryProvInfo.player_sn, _queryProvInfo.intercept_count, MaxInterceptCount);
			if (OnEventQueryPlayer != null) OnEventQueryPlayer();
		}
		else if (qtype == Proto.C2SActivity.Provender.QueryResult.Type.NotExist)
		{
			string msg = ErrorCodes.GetText(ErrorCodes.PROVENDER_PLAYER_ALLREAD_FINISH);
			GameMessgeUI.ShowPrompt(msg, false);
			RemoveProv(escortSelectedSn);
			// 从新随机一个
			Instance.ReqAppendEoragePlayer();
		}
	}

	/// <summary>
	/// 选择马消息
	/// </summary>
	void OnSelectCar(IntPtr subptr)
	{
		// The server value is stored as is, and EscortPhase decodes the phase from it.
		_prov_id = Proto.Index.get_index(subptr);
		LOG.Trace("粮车ID _prov_id={0}, _IsReqFreeHorse={1}", _prov_id, _IsReqFreeHorse);
		LogManager.Log("粮车ID=" + _prov_id);
		if (OnEventRefreshSelectCar != null)
		{
			OnEventRefreshSelectCar();
		}
	}
	
	/// <summary>
	/// 开始护送返回
	/// </summary>
	void OnStartEscort(IntPtr subptr)
	{
		// Removing the offset moves EscortPhase to ESCORT_ING for a positive ID; the reply then
		// carries a cart list and is handled like a refresh.
		if (_prov_id >= PHASE_OFFSET)
		{
			_prov_id -= PHASE_OFFSET;
		}
		IsReqEscortFirst = false;
		OnRefreshPlayers(subptr);
	}

	/// <summary>
	/// 刷新玩家列表
	/// </summary>
	void OnRefreshPlayers(IntPtr subptr)
	{
		LOG.Trace("OnRefreshPlayers(IntPtr subptr) _prov_id={0}", _prov_id);
		// Other carts are removed before parsing so their lanes return to the pool and the new
		// list can take them.
		RemoveOtherProv();
		AddPlayers(subptr);
		if (OnEventRefreshPlayer != null)
		{
			OnEventRefreshPlayer();
		}
	}

	/// <summary>
	/// 补充新的
	/// </summary>
	void OnAppendPlayers(IntPtr subptr)
	{
		// Nothing is removed; the new carts wait in the pending list until a listener merges them
		// through GetAddEnumerator.
		AddPlayers(subptr, APPEND_PLAYER);
		if (OnEventAddPlayer != null)
		{
			OnEventAddPlayer();
		}
	}

	/// <summary>
	/// 拦截
	/// </summary>
	void OnIntercept(IntPtr subptr)
	{
		string name = Proto.C2SActivity.Provender.InterceptInfo.get_name(subptr);
		int level_interval = Proto.C2SActivity.Provender.InterceptInfo.get_level(subptr);		// 等级区间
		bool is_intercept = Proto.C2SActivity.Provender.InterceptInfo.get_is_inter(subptr);		// 是否拦截成功
		string msg = string.Empty;
		LOG.Trace("拦截 name={0}, level_interval={1} , is_intercept={2}", name, level_interval, is_intercept);
		// A successful intercept is priced from the selected cart; the failure branch instead
		// stores the report in the capped list and notifies report listeners. Both branches end
		// with the chat system message.
		if (is_intercept)
		{
			ProvInfo pi = GetProvInfoBySn(escortSelectedSn);
			if (pi != null)
			{
				int exp = 0;
				int money = 0;
				int honour = 0;
				if (!GetInterceptAwarded(pi.provender_id
					, pi.level
					, level_interval
					, ref money
					, ref exp 
					, ref honour))
				{
					msg = string.Format(ErrorCodes.GetText(ErrorCodes.PROVENDER_INTERCEPT_FAILURE_NOTE), name);
				}
				else
				{
					msg = string.Format(ErrorCodes.GetText(ErrorCodes.PROVENDER_INTERCEPT_SUCCESS_NOTE), name, exp, money);
				}
			}
			else
			{
				LOG.Trace("[返回-拦截] 未找到拦截者粮车对象 sn=" + escortSelectedSn);
			}
		}
		else
		{
			if (level_interval == (int)InterceptPeopleLevel.LevelOutOfBal)	// 200 表示最高等级相差10级
			{
				msg = string.Format(ErrorCodes.GetText(ErrorCodes.PROVENDER_INTERCEPT_SUCCESS), name);
			}
			else
			{
				msg = string.Format(ErrorCodes.GetText(ErrorCodes.PROVENDER_INTERCEPT_FAILURE), name);
			}
			interceptMsgList.Add(msg);
			// The eleventh report pushes out the oldest, keeping the ten newest.
			if (interceptMsgList.Count > 10)
			{
				interceptMsgList.RemoveAt(0);
			}
			if (OnEventInterceptMsg != null)
			{
				OnEventInterceptMsg();
			}
		}
		LOG.Trace(msg);
		Chat.AddChatSystemMsg(msg);
	}

	/// <summary>
	/// 护送结束
	/// </summary>
	/// <param name="subptr">Subptr.</param>
	void OnProvenderComplete(IntPtr subptr)
	{
		LOG.Trace("OnProvenderComplete(IntPtr subptr)");

		// The award uses the prov_id and intercept count from the server rather than local state.
		int prov_id			= Proto.C2SActivity.Provender.ProvComplete.get_prov_id(subptr);
		int inter_count 	= Proto.C2SActivity.Provender.ProvComplete.get_inter_count(subptr);

		int money = 0;
		int exp = 0;
		int honour = 0;
		GetMyProvenderCompleteAward(prov_id, inter_count,
		                            ref money, ref exp, ref honour);

		//字符串取配置
		ProvenderInfoConfig pic = GetProvenderInfoConfig(prov_id);
		string msg = string.Format(ErrorCodes.GetText(ErrorCodes.PROVENDER_ESCORT_COMPLETE_NOTE), pic.Name, exp, money);

		Chat.AddChatSystemMsg(msg);

		// Escort state is cleared and the own cart removed, returning its lane, before listeners
		// hear of completion.
		_prov_id = -1;
		RemoveProv(MainPlayer.Instance.Sn);
		if (OnEventProvenderComplete != null)
		{
			OnEventProvenderComplete();
		}
	}

	/// <summary>
	/// Removes the expired cart, tells listeners its sn, then asks the server for a replacement.
	/// </summary>
	void OnRemoveProvender(IntPtr subptr)
	{
		GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.PROVENDER_OVERDUE), false);
		int sn = Proto.Index.get_index(subptr);
		RemoveProv(sn);
		// 从新随机一个
		if (OnEventRemoveProvender != null)
		{
			OnEventRemoveProvender(sn);
		}
		ReqAppendEoragePlayer();
	}

	#endregion

	#endregion

	#region 乱斗战场
	#region 协议处理
	public static event Action<FreeTreasureData> OnFreeTreasureUpdateData;
	public static event Action<FreeTreasureData> OnFreeTreasureRankInfo;
	/// <summary>
	/// Static, so it survives Clear and is shared by every instance.
	/// </summary>
	public static FreeTreasureData freeTreasureData = new FreeTreasureData();
	private void OnFreeTreesure(IntPtr ptr)
	{
		int subId = C2SActivity.FreeTreasure.get_subid(ptr);
		switch (subId)
		{
		case (int)SubFreeTreasure.S2C_UPDATE:
			{
				IntPtr stptr = C2SActivity.FreeTreasure.get_update(ptr);
				freeTreasureData.SyncUpdateData(stptr);
				if (OnFreeTreasureUpdateData != null)
				{
					OnFreeTreasureUpdateData(freeTreasureData);
				}
			}
			break;
		case (int)SubFreeTreasure.S2C_LOAD_RANK:
			{
				IntPtr ptrRank = C2SActivity.FreeTreasure.get_load_rank_list(ptr);
				freeTreasureData.SyncRankInfo(ptrRank);
				if (OnFreeTreasureRankInfo != null)
				{
					OnFreeTreasureRankInfo(freeTreasureData);
				}
			}
			break;
		}
	}

	/// <summary>
	/// Copies the counters from ext data into updateData and raises the same event as a live
	/// update.
	/// </summary>
	public void ReadFreeTreasureExt(IntPtr ptr)
	{
		IntPtr tmpPtr = ExtData.get_free_treasure_data(ptr);
		freeTreasureData.updateData.score					= Proto.FreeTreasureData.get_score(tmpPtr);
		freeTreasureData.updateData.kill_count				= Proto.FreeTreasureData.get_kill_count(tmpPtr);
		freeTreasureData.updateData.silver_box_count		= Proto.FreeTreasureData.get_silver_box_count(tmpPtr);
		freeTreasureData.updateData.gold_box_count			= Proto.FreeTreasureData.get_glod_box_count(tmpPtr);
		freeTreasureData.updateData.masonry_box_count		= Proto.FreeTreasureData.get_masonry_box_count(tmpPtr);
		freeTreasureData.updateData.king_box_count			= Proto.FreeTreasureData.get_king_box_count(tmpPtr);
		if (OnFreeTreasureUpdateData != null)
		{
			OnFreeTreasureUpdateData(freeTreasureData);
		}
	}
	#endregion
	#endregion

	#region 挑战炼狱
	public static event Action OnGroupDungeonDataChanged;

	/// <summary>
	/// Gather counts are written by slot; an item ID the proxy cannot place, or one beyond the
	/// array, is skipped. The change event is raised for every sub id, known or not.
	/// </summary>
	private void OnHandleGroupDungeon(IntPtr ptr)
	{
		int subId = C2SActivity.GroupDungeon.get_subid(ptr);
		if(subId == (uint)SubGroupDungeon.S2C_GATHE_INFO)
		{
			IntPtr iptr = C2SActivity.GroupDungeon.get_gathe_info(ptr);
			int c = C2SActivity.GroupDungeon.GatheInfo.gathe_id_size(iptr);
			for(int i = 0; i < c; ++ i)
			{
				int item_id = C2SActivity.GroupDungeon.GatheInfo.get_gathe_id(iptr, i);
				int index = MiscGroupDungeonPorxy.GetItemIndex(item_id);
				if(index >= 0 && index < mGroupDungeonData.Length)
				{
					mGroupDungeonData[index] = C2SActivity.GroupDungeon.GatheInfo.get_gathe_count(iptr, i);
				}
			}
		}
		else if(subId == (uint)SubGroupDungeon.S2C_KILL_COUNT)
		{
			IntPtr iptr = C2SActivity.GroupDungeon.get_kill_count(ptr);
			mGroupDungeonMonsterCount = Proto.Index.get_index(iptr);
		}
		if(OnGroupDungeonDataChanged != null)
		{
			OnGroupDungeonDataChanged();
		}
	}
	#endregion

	#region 帮会祭神
	public static event Action<GroupFeteData, List<GroupFeteHistory>> OnReceivedGroupFeteData;

	void OnGroupFeteProcess(IntPtr groupFetePtr)
	{
		int subId = C2SActivity.GroupFete.get_subid(groupFetePtr);
		switch (subId)
		{
		case (int)SubGroupFete.S2C_IKON_INFO:						//帮会祭坛信息
			LOG.Trace("收到帮会祭神数据");
			OnIkonInfo(C2SActivity.GroupFete.get_ikon_info(groupFetePtr));
			break;
		case (int)SubGroupFete.S2C_RESET_COUNT:						//重置帮会祭坛信息
			OnResetFeteCount(C2SActivity.GroupFete.get_reset_count(groupFetePtr));
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// History list rebuilt; each entry's time first holds the timestamp and is then turned into
	/// (TimeTick - timestamp) / 3600, with negatives set to 0. TimeTick 10000 and timestamp 2800
	/// give 2.
	/// </summary>
	void OnIkonInfo(IntPtr ikonInfoPtr)
	{
		mGroupFeteData.ikonLevel = Proto.ActGroupFeteData.IkonInfo.get_level(ikonInfoPtr);
		mGroupFeteData.ikonExp = Proto.ActGroupFeteData.IkonInfo.get_exp(ikonInfoPtr);
		IntPtr historyActPtr = Proto.ActGroupFeteData.IkonInfo.get_history_act(ikonInfoPtr);
		int actCount = Proto.ActGroupFeteData.HistoryAction.info_size(historyActPtr);
		mGroupFeteHistory.Clear();
		for (int i = 0; i < actCount; ++ i)
		{
			IntPtr historyPtr = Proto.ActGroupFeteData.HistoryAction.get_info(historyActPtr, i);
			GroupFeteHistory history = new GroupFeteHistory();
			history.name = Proto.ActGroupFeteData.HistoryInfo.get_player_name(historyPtr);
			history.actIndex = Proto.ActGroupFeteData.HistoryInfo.get_action_index(historyPtr);
			history.time = Proto.ActGroupFeteData.HistoryInfo.get_timestamp(historyPtr);
			history.time = (int)((Global.TimeTick - history.time) / 3600L);
			if (history.time < 0)
				history.time = 0;
			mGroupFeteHistory.Add(history);
		}
		if (OnReceivedGroupFeteData != null)
		{
			OnReceivedGroupFeteData(mGroupFeteData, mGroupFeteHistory);
		}
	}

	/// <summary>
	/// Nothing is stored; both counts go straight to OnReceivedResetData.
	/// </summary>
	void OnResetFeteCount(IntPtr groupFeteDataPtr)
	{
		int nextFeteCount = Proto.GroupFeteData.get_gfd_next_fete_count(groupFeteDataPtr);
		int currentFeteCount = Proto.GroupFeteData.get_gfd_fete_count(groupFeteDataPtr);
		if (OnReceivedResetData != null)
		{
			OnReceivedResetData(nextFeteCount, currentFeteCount);
		}
	}
	#endregion

	#region 帮会祈福
	public static event Action<int, int> OnGroupPrayEvent;
	public static event Action<int, int> OnGroupPrayChangeDayEvent;

	void OnGroupPrayProcess(IntPtr ptr)
	{
		int subId = (int)C2SActivity.GroupPray.get_type(ptr);

		IntPtr pptr = C2SActivity.GroupPray.get_data(ptr);
		int count = C2SActivity.GroupPray.PrayData.get_count(pptr);
		int index = C2SActivity.GroupPray.PrayData.get_index(pptr);
		// Written to MainPlayer for every sub id, before the type decides which event fires.
		MainPlayer.Instance.Pray_Count = count;
		MainPlayer.Instance.Pray_Index = index;

		if (subId == (int)SubGroupPray.S2C_PRAY_DATA)
		{
			if (OnGroupPrayEvent != null)
			{
				OnGroupPrayEvent(count, index);
			}
		}
		else if (subId == (int)SubGroupPray.S2C_PRAY_DATE)
		{
			if (OnGroupPrayChangeDayEvent != null)
			{
				OnGroupPrayChangeDayEvent(count, index);
			}
		}
	}
	#endregion

	#region 界主争霸
	public static event Action OnGroupTerritoryInfo;
	public static event Action OnGroupTerritoryRankInfo;
	public static event Action OnGroupTerritoryFlagInfo;
	public static event Action OnGroupTerritoryOccupy;
	public static event Action OnGroupTerritoryThreeRank;

	/// <summary>
	/// Info, rank, flag and score replies each raise their event; the result reply stores its
	/// fields without one, and the award flag reply only sets CanGetTerritoryAward.
	/// </summary>
	void OnHandleGroupTerritory(IntPtr ptr)
	{
		int subId = C2SActivity.GroupTerritory.get_subid(ptr);
		switch (subId)
		{
		case (int)SubGroupTerritory.S2C_TERR_INFO_RESP:
			OnHandleGroupTerritoryInfo(C2SActivity.GroupTerritory.get_terrs_info_resp(ptr));
			break;
		case (int)SubGroupTerritory.S2C_RESET_AWARD_FLAG:
			IntPtr awardPtr = C2SActivity.GroupTerritory.get_reset_award_flag(ptr);
			// The server value is negated, matching ReadGroupTerritoryExtData, which also negates
			// the got-award flag.
			CanGetTerritoryAward = !Proto.Boolean.get_value(awardPtr);
			break;
		case (int)SubGroupTerritory.S2C_QUERY_RANK_RESP:
			OnHandleTerritoryRank(C2SActivity.GroupTerritory.get_query_rank_resp(ptr));
			break;
		case (int)SubGroupTerritory.S2C_FLAG_INFO:
			OnHandleTerritoryFlag(C2SActivity.GroupTerritory.get_flag_info(ptr));
			break;
		case (int)SubGroupTerritory.S2C_RESULT:
			OnHandleTerritoryResult(C2SActivity.GroupTerritory.get_result(ptr));
			break;
		case (int)SubGroupTerritory.S2C_GROUP_SCORE_LIST:
			OnHandleTerritoryGroupScore(C2SActivity.GroupTerritory.get_group_score(ptr));
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// With no territory block in the ext data, CanGetTerritoryAward keeps its value.
	/// </summary>
	public void ReadGroupTerritoryExtData(IntPtr ptr)
	{
		if (!ExtData.has_group_territory(ptr))
			return;
		IntPtr gtptr = ExtData.get_group_territory(ptr);
		CanGetTerritoryAward = !GroupTerritoryData.get_got_award_flag(gtptr);
	}

	void OnHandleGroupTerritoryInfo(IntPtr ptr)
	{
		TerritoryInfos.Clear();
		int c = C2SActivity.GroupTerritory.TerritoryInfoList.info_size(ptr);
		for (int i = 0; i < c; ++i)
		{
			IntPtr iptr = C2SActivity.GroupTerritory.TerritoryInfoList.get_info(ptr, i);
			TerritoryInfo info = new TerritoryInfo();
			info.ID = C2SActivity.GroupTerritory.TerritoryInfo.get_terr_id(iptr);
			info.GroupName = C2SActivity.GroupTerritory.TerritoryInfo.get_group_name(iptr);
			info.GroupLeader = C2SActivity.GroupTerritory.TerritoryInfo.get_group_leader(iptr);
			TerritoryInfos.Add(info);
		}
		// Absent first-place names fall back to the localized NONE text rather than null.
		if (C2SActivity.GroupTerritory.TerritoryInfoList.has_first_group_name(ptr))
		{
			TerritoryGroupName = C2SActivity.GroupTerritory.TerritoryInfoList.get_first_group_name(ptr);
		}
		else
		{
			TerritoryGroupName = ErrorCodes.GetText(ErrorCodes.NONE);
		}
		if (C2SActivity.GroupTerritory.TerritoryInfoList.has_first_player_name(ptr))
		{
			TerritoryPlayerName = C2SActivity.GroupTerritory.TerritoryInfoList.get_first_player_name(ptr);
		}
		else
		{
			TerritoryPlayerName = ErrorCodes.GetText(ErrorCodes.NONE);
		}
		if (OnGroupTerritoryInfo != null)
		{
			OnGroupTerritoryInfo();
		}
	}

	/// <summary>
	/// Linear scan; first match or null.
	/// </summary>
	public TerritoryInfo GetTerritoryInfo(int id)
	{
		for (int i = 0; i < TerritoryInfos.Count; ++i)
		{
			if (TerritoryInfos[i].ID == id)
			{
				return TerritoryInfos[i];
			}
		}

		return null;
	}

	void OnHandleTerritoryRank(IntPtr ptr)
	{
		TerritoryRankInfos.Clear();
		int c = C2SActivity.GroupTerritory.Ranklist.info_size(ptr);
		for (int i = 0; i < c; ++i)
		{
			IntPtr iptr = C2SActivity.GroupTerritory.Ranklist.get_info(ptr, i);
			TerritoryRankInfo info = new TerritoryRankInfo();
			info.Sn = C2SActivity.GroupTerritory.RankInfo.get_player_sn(iptr);
			info.Level = C2SActivity.GroupTerritory.RankInfo.get_level(iptr);
			info.Rank = C2SActivity.GroupTerritory.RankInfo.get_rank(iptr);
			info.Camp = C2SActivity.GroupTerritory.RankInfo.get_camp(iptr);
			info.Score		= C2SActivity.GroupTerritory.RankInfo.get_score(iptr);
			info.PlayerName = C2SActivity.GroupTerritory.RankInfo.get_player_name(iptr);
			info.GroupName	= C2SActivity.GroupTerritory.RankInfo.get_group_name(iptr);
			TerritoryRankInfos.Add(info);
		}
		if (OnGroupTerritoryRankInfo != null)
		{
			OnGroupTerritoryRankInfo();
		}
	}

	/// <summary>
	/// HP fields change only when present; the flag event fires every time, and the occupy event
	/// fires after it and only when a group name came.
	/// </summary>
	void OnHandleTerritoryFlag(IntPtr ptr)
	{
		if (C2SActivity.GroupTerritory.FlagInfo.has_cur_hp(ptr))
		{
			TerritoryFlagHp = C2SActivity.GroupTerritory.FlagInfo.get_cur_hp(ptr);
		}
		if (C2SActivity.GroupTerritory.FlagInfo.has_total_hp(ptr))
		{
			TerritoryFlagMaxHp = C2SActivity.GroupTerritory.FlagInfo.get_total_hp(ptr);
		}
		if (OnGroupTerritoryFlagInfo != null)
		{
			OnGroupTerritoryFlagInfo();
		}
		if (C2SActivity.GroupTerritory.FlagInfo.has_group_name(ptr))
		{
			CurrentTerritoryOccupyName = C2SActivity.GroupTerritory.FlagInfo.get_group_name(ptr);
			if (OnGroupTerritoryOccupy != null)
			{
				OnGroupTerritoryOccupy();
			}
		}
	}

	void OnHandleTerritoryResult(IntPtr ptr)
	{
		TerritoryRank = C2SActivity.GroupTerritory.ActResult.get_rank(ptr);
		OccupyGroupName = C2SActivity.GroupTerritory.ActResult.get_group_name(ptr);
		OccupyGroupLeaderName = C2SActivity.GroupTerritory.ActResult.get_group_leader(ptr);
	}

	void OnHandleTerritoryGroupScore(IntPtr ptr)
	{
		for (int i = 0; i < TerritoryTopThree.Length; ++i)
		{
			TerritoryTopThree[i] = null;
		}
		int c = C2SActivity.GroupTerritory.GroupScoreList.groups_size(ptr);
		for (int i = 0; i < c; ++i)
		{
			IntPtr iptr = C2SActivity.GroupTerritory.GroupScoreList.get_groups(ptr, i);
			// Ranks are 1-based in the message: rank 1 goes to slot 0 and rank 4 to slot 3; rank 0
			// or 5 and above is dropped. The slot's Score is the group's damage value.
			int rank = C2SActivity.GroupTerritory.GroupScore.get_rank(iptr) - 1;
			if (rank >= 0 && rank < GROUP_TERRITORY_RANK_COUNT)
			{
				TerritoryTopThree[rank] = new TerritoryGroupRanInfo();
				TerritoryTopThree[rank].GroupName		= C2SActivity.GroupTerritory.GroupScore.get_group_name(iptr);
				TerritoryTopThree[rank].Score			= C2SActivity.GroupTerritory.GroupScore.get_damage(iptr);
				TerritoryTopThree[rank].Rank			= C2SActivity.GroupTerritory.GroupScore.get_rank(iptr);
			}
		}
		if (OnGroupTerritoryThreeRank != null)
		{
			OnGroupTerritoryThreeRank();
		}
	}

	#endregion

	#region 怒气提升领取结果
	public static event Action OnEventSoulLevelupAward;

	public bool IsSoulLevelupAward(int index)
	{
		return soulLevelup_award.IsSet(index);
	}
	/// <summary>
	/// Changes only the local flag; the server's next result message is read into the same mask.
	/// </summary>
	public void SetSoulLevelupAward(int index)
	{
		soulLevelup_award.Set(index, true);
	}

	public void ReadSoulLevelUp(IntPtr extDataPtr)
	{
		IntPtr ptr = Proto.ExtData.get_soul_levelup_data(extDataPtr);
		soulLevelup_award.Read(ptr);
	}

	/// <summary>
	/// The result flags are read into the mask before listeners are told; the same pattern serves
	/// fight value, advance, horse training and equipment below.
	/// </summary>
	public void OnHotSoulLevelUp(IntPtr ptr)
	{
		IntPtr result = C2SActivity.LimitTimeCommon.get_result(ptr);
		soulLevelup_award.Read(result);

		if (OnEventSoulLevelupAward != null)
			OnEventSoulLevelupAward();

	}
	#endregion

	#region 战力提升领取结果
	public static event Action OnEventFightValAward;

	/// <summary>
	/// One bit per reward index, set by the matching Set call or read from the server.
	/// </summary>
	private BitMask fightval_award = new BitMask(MAX_HOT_ACTIVITY_SUBGROUP);		//战力提升领取标志

	public bool IsFightValAward(int index)
	{
		LOG.Trace("IsFightValAward({0})={1}", index, fightval_award.IsSet(index));
		return fightval_award.IsSet(index);
	}
	public void SetFightValAward(int index)
	{
		fightval_award.Set(index, true);
	}

	public void ReadFightVal(IntPtr extDataPtr)
	{
		IntPtr ptr = Proto.ExtData.get_fight_val_data(extDataPtr);
		fightval_award.Read(ptr);
	}

	public void OnHotFightVal(IntPtr ptr)
	{
		IntPtr result = C2SActivity.LimitTimeCommon.get_result(ptr);
		fightval_award.Read(result);

		if (OnEventFightValAward != null)
			OnEventFightValAward();
	}
	#endregion

	#region 进阶奖励领取结果
	public static event Action OnEventTLLvUpAward;
	private BitMask lvup_award = new BitMask(MAX_HOT_ACTIVITY_SUBGROUP);			//进阶奖励领取标志
	public bool IsLvUpAward(int index)
	{
		return lvup_award.IsSet(index);
	}
	public void SetLvUpAward(int index)
	{
		lvup_award.Set(index, true);
	}
	public void ReadLvUp(IntPtr extDataPtr)
	{
		IntPtr ptr = Proto.ExtData.get_new_limit_time_levelup(extDataPtr);
		lvup_award.Read(ptr);
	}

	public void OnHotLvUp(IntPtr ptr)
	{
		IntPtr result = C2SActivity.LimitTimeCommon.get_result(ptr);
		lvup_award.Read(result);

		if (OnEventTLLvUpAward != null)
			OnEventTLLvUpAward();
	}
	#endregion

	#region 培养骑战术领取结果
	public static event Action OnEventHorseTrainAward;

	private BitMask horseTrain_award = new BitMask(MAX_HOT_ACTIVITY_SUBGROUP);		//培养骑战术领取标志
	public bool IsHorseTrainAward(int index)
	{
		LOG.Trace("IsHorseTrainAward({0})={1}", index, horseTrain_award.IsSet(index));
		return horseTrain_award.IsSet(index);
	}
	public void SetHorseTrainAward(int index)
	{
		horseTrain_award.Set(index, true);
	}

	public void ReadHorseTrain(IntPtr extDataPtr)
	{
		IntPtr ptr = Proto.ExtData.get_horse_train_data(extDataPtr);
		horseTrain_award.Read(ptr);
	}
	public void OnHotHorseTrain(IntPtr ptr)
	{
		IntPtr result = C2SActivity.LimitTimeCommon.get_result(ptr);
		horseTrain_award.Read(result);

		if (OnEventHorseTrainAward != null)
			OnEventHorseTrainAward();
	}
	#endregion

	#region 强化装备
	public static event Action OnEventEquipValAward;

	private BitMask equipVal_award = new BitMask(MAX_HOT_ACTIVITY_SUBGROUP);			//强化装备领取标志
	public bool IsEquipValAward(int index)
	{
		LOG.Trace("IsEquipValAward({0})={1}", index, equipVal_award.IsSet(index));
		return equipVal_award.IsSet(index);
	}
	public void SetEquipValAward(int index)
	{
		equipVal_award.Set(index, true);
	}
	public void ReadEquipVal(IntPtr extDataPtr)
	{
		IntPtr ptr = ExtData.get_equipment_val(extDataPtr);
		equipVal_award.Read(ptr);
	}

	public void OnHotEquipVal(IntPtr ptr)
	{
		IntPtr result = C2SActivity.LimitTimeCommon.get_result(ptr);
		equipVal_award.Read(result);

		if (OnEventEquipValAward != null)
			OnEventEquipValAward();
	}
	#endregion

	#region 天机秘文领取结果
	public static event Action OnEventSkyBookValAward;

	/// <summary>
	/// Two bits per reward: index × 2 + 1 marks it claimed and index × 2 + 2 marks it claimable.
	/// Index 0 uses bits 1 and 2 and index 3 uses bits 7 and 8, so pairs never overlap.
	/// </summary>
	private BitMask skyBookVal_award = new BitMask(MAX_HOT_ACTIVITY_SUBGROUP * 2);		//天机秘文领取标志
	public bool IsSkyBookValAward(int index)
	{
		LOG.Trace("skyBookVal_award({0})={1}", index, skyBookVal_award.IsSet(index * 2 + 1));
		return skyBookVal_award.IsSet(index * 2 + 1);
	}
	public bool IsSkyBookValCanAward(int index)
	{
		LOG.Trace("skyBookVal_award({0})={1}", index, skyBookVal_award.IsSet(index * 2 + 2));
		return skyBookVal_award.IsSet(index * 2 + 2);
	}
	public void SetSkyBookValAward(int index)
	{
		skyBookVal_award.Set(index * 2 + 1, true);
	}

	public void ReadSkyBookVal(IntPtr extDataPtr)
	{
		IntPtr ptr = ExtData.get_act_sky_book(extDataPtr);
		skyBookVal_award.Read(ptr);
	}

	public void OnHotSkyBookVal(IntPtr ptr)
	{
		IntPtr result = C2SActivity.SkyBook.get_data(ptr);
		skyBookVal_award.Read(result);

		if (OnEventSkyBookValAward != null)
			OnEventSkyBookValAward();
	}
	#endregion

	#region 星位培养领取结果
	public static event Action OnEventStarPostValAward;

	/// <summary>
	/// Same two-bit layout as the sky book mask; there is no setter, so only server data changes
	/// it.
	/// </summary>
	private BitMask starPostVal_award = new BitMask(MAX_HOT_ACTIVITY_SUBGROUP * 2);		//星位培养
	public bool IsStarPostValAward(int index)
	{
		LOG.Trace("skyBookVal_award({0})={1}", index, starPostVal_award.IsSet(index * 2 + 1));
		return starPostVal_award.IsSet(index * 2 + 1);
	}
	public bool IsStarPostValCanAward(int index)
	{
		LOG.Trace("starPostVal_award({0})={1}", index, starPostVal_award.IsSet(index * 2 + 2));
		return starPostVal_award.IsSet(index * 2 + 2);
	}

	public void ReadStarPostVal(IntPtr extDataPtr)
	{
		IntPtr ptr = ExtData.get_star_point_data(extDataPtr);
		starPostVal_award.Read(ptr);
	}

	public void OnHotStarPostVal(IntPtr ptr)
	{
		IntPtr result = C2SActivity.LimitTimeCommon.get_result(ptr);
		starPostVal_award.Read(result);

		if (OnEventStarPostValAward != null)
			OnEventStarPostValAward();
	}
	#endregion

	#region 羽翼培养领取结果
	public static event Action OnEventWingValAward;

	/// <summary>
	/// Same two-bit layout; SetWingValAward marks the claimed bit.
	/// </summary>
	private BitMask wingVal_award = new BitMask(MAX_HOT_ACTIVITY_SUBGROUP * 2);		//羽翼培养领取标志
	public bool IsWingValAward(int index)
	{
		LOG.Trace("wingVal_award({0})={1}", index, wingVal_award.IsSet(index * 2 + 1));
		return wingVal_award.IsSet(index * 2 + 1);
	}
	public bool IsWingValCanAward(int index)
	{
		LOG.Trace("wingVal_award({0})={1}", index, wingVal_award.IsSet(index * 2 + 2));
		return wingVal_award.IsSet(index * 2 + 2);
	}
	public void SetWingValAward(int index)
	{
		wingVal_award.Set(index * 2 + 1, true);
	}

	public void ReadWingVal(IntPtr extDataPtr)
	{
		IntPtr ptr = ExtData.get_wing_feed_back_data(extDataPtr);
		wingVal_award.Read(ptr);
	}

	public void OnHotWingVal(IntPtr ptr)
	{
		IntPtr result = C2SActivity.LimitTimeCommon.get_result(ptr);
		wingVal_award.Read(result);

		if (OnEventWingValAward != null)
			OnEventWingValAward();
	}
	#endregion

	#region 王城保卫战
	/// <summary>
	/// Wave, enemy and king HP fields, updated from INFO messages.
	/// </summary>
	public KingDefenceData mKingDefeceData = null;
	/// <summary>
	/// Item index mapped to the GameTimer.mtime at which its cooldown started;
	/// RefreshShopItemCDData removes expired entries.
	/// </summary>
	public Dictionary<int, int> mShopItemCdData = null;
	public static event Action OnKingDefence;
	public static event Action OnKingRefenceWaveChange;
	public static event Action<int> OnKingDefenceShopItemCdStart;

	/// <summary>
	/// INFO fields are written only when present; the wave event fires only when the count really
	/// changed, while OnKingDefence fires for every INFO. SET_ITEM_CD restarts the cooldown clock
	/// of one store item.
	/// </summary>
	private void OnHandleKingDefence(IntPtr ptr)
	{
		IntPtr kingdefence_ptr = C2SActivity.get_king_defence(ptr);
		int subid = C2SActivity.KingDefence.get_subid(kingdefence_ptr);

		switch (subid)
		{
		case (int)SubKingDefence.INFO:
			IntPtr info_ptr = C2SActivity.KingDefence.get_info(kingdefence_ptr);

			if (C2SActivity.KingDefence.Info.has_wave_count(info_ptr))
			{
				int new_count = C2SActivity.KingDefence.Info.get_wave_count(info_ptr);
				if (mKingDefeceData.mWaveCount != new_count)
				{
					mKingDefeceData.mWaveCount = new_count;
					if (OnKingRefenceWaveChange != null)
					{
						OnKingRefenceWaveChange();
					}
				}
			}

			if (C2SActivity.KingDefence.Info.has_enemy_count(info_ptr))
				mKingDefeceData.mEnemyCount = C2SActivity.KingDefence.Info.get_enemy_count(info_ptr);

			if (C2SActivity.KingDefence.Info.has_king_hp(info_ptr))
				mKingDefeceData.mKingHp = C2SActivity.KingDefence.Info.get_king_hp(info_ptr);

			if (C2SActivity.KingDefence.Info.has_king_maxhp(info_ptr))
				mKingDefeceData.mKingMaxHp = C2SActivity.KingDefence.Info.get_king_maxhp(info_ptr);

			if (OnKingDefence != null)
				OnKingDefence();
			break;
		case (int)SubKingDefence.SET_ITEM_CD:
			IntPtr item_cd_ptr = C2SActivity.KingDefence.get_set_item_cd(kingdefence_ptr);
			int item_index = C2SActivity.KingDefence.SetUseItemCD.get_index(item_cd_ptr);
			mShopItemCdData[item_index] = GameTimer.mtime;

			if (OnKingDefenceShopItemCdStart != null)
				OnKingDefenceShopItemCdStart(item_index);
			break;
		}
	}

	/// <summary>
	/// Expired keys are collected first and removed in a second loop, because removing from a
	/// Dictionary while enumerating its Keys throws. An item is expired when its store CD plus its
	/// start time is at or before now: CD 30 started at 100 expires at 130.
	/// </summary>
	public void RefreshShopItemCDData()
	{
		List<int> list = new List<int>();
		foreach (int key in mShopItemCdData.Keys)
		{
			if (MiscKingDefenceProxy.config.store[key].CD + mShopItemCdData[key] <= GameTimer.mtime)
			{
				list.Add(key);
			}
		}
		foreach (int key in list)
		{
			MyDebug.Log("delete : " + key + " cd: " + MiscKingDefenceProxy.config.store[key].CD);
			mShopItemCdData.Remove(key);
		}
		list.Clear(); list = null;
	}
	#endregion
	#region 等级基金返回
	public static event Action OnEventLevelFundAward;
	
	/// <summary>
	/// Claim flags for up to 10 bits; fund item i uses bit i + 1.
	/// </summary>
	private BitMask levelFund_award = new BitMask(10);		//等级基金
	public void SetLevelFundAward(int index,bool b)
	{
		levelFund_award.Set(index, b);
	}
	public bool IsLevelFundAward(int index)
	{
		return levelFund_award.IsSet(index);
	}

	/// <summary>
	/// False when the fund is not bought or has no config; otherwise true at the first item whose
	/// level is reached and whose bit is clear. With item levels 10, 20, 30, player level 25 and
	/// only bit 1 set, item 1 has bit 2 clear, so the result is true.
	/// </summary>
	public bool HasLevelFundAward()
	{
		bool isHas = false;
		if (MainPlayer.Instance.levelFundType == (int)levelFundType.NO_BUY || MiscLevelFundProxy.currentLevelFundInfo == null) return isHas;
		LevelFundItemInfo[] info = MiscLevelFundProxy.currentLevelFundInfo.levelFundItemInfo;
		if (info == null) return isHas;
		int len = info.Length;
		for(int i = 0; i < len; ++ i)
		{
			if(MainPlayer.Instance.Level >= info[i].level 
				&& !IsLevelFundAward(i + 1) )
			{
				isHas = true;
				break;
			}
		}
		return isHas;
	}
	
	/// <summary>
	/// Hidden once a bought fund's last award index is claimed, or when nothing is bought and the
	/// player has reached the lowest award level; shown otherwise, and false without fund info.
	/// </summary>
	public bool IsShowLevelFundIcon
	{ 
		get {
			if (MiscLevelFundProxy.levelfundinfo == null)
				return false;

			bool _isShow = true;
			if (MainPlayer.Instance.levelFundType > (int)levelFundType.NO_BUY
				&& IsLevelFundAward(MiscLevelFundProxy.maxCurrentFundAwardIndex))
			{
				_isShow = false;
			}
			else if (MainPlayer.Instance.levelFundType == (int)levelFundType.NO_BUY && MainPlayer.Instance.Level >= MiscLevelFundProxy.minLevelAward)
			{
				_isShow = false;
			}
			return _isShow;
		}
	}

	public void ReadLevelFundAward(IntPtr extDataPtr)
	{
		IntPtr ptr = ExtData.get_level_fund(extDataPtr);
		levelFund_award.Read(ptr);
	}

	/// <summary>
	/// Same read-then-notify pattern as the other claim masks.
	/// </summary>
	public void OnLevelFundAwarded(IntPtr ptr)
	{
		IntPtr result = C2SActivity.LevelFund.get_result(ptr);
		levelFund_award.Read(result);

		if (OnEventLevelFundAward != null)
			OnEventLevelFundAward();
	}

	/// <summary>
	/// 请求购买等级基金
	/// </summary>
	public void ReqBuyLevelFund(int type)
	{
		using (LevelFundMsg msg = new LevelFundMsg())
		{
			msg.Buy(type);
			msg.Send();
		}
	}

	/// <summary>
	/// 请求领取奖励
	/// </summary>
	public void ReqLevelFundAward()
	{
		using (LevelFundMsg msg = new LevelFundMsg())
		{
			msg.Award();
			msg.Send();
		}
	}
	#endregion

	#region 限时道具兑换
	public static event Action<int, int> OnTimeLimitItemExchangeResult;

	/// <summary>
	/// Only forwards the item IDs before and after the exchange; nothing is stored.
	/// </summary>
	void OnTimeLimitItemExchange(IntPtr ptr)
	{
		IntPtr resultPtr = C2SActivity.TimeLimitItemExchange.get_exchange_result(ptr);
		int itemId = C2SActivity.TimeLimitItemExchange.ItemExchangeRequest.get_item_id(resultPtr);							//兑换前的道具ID
		int resultItemId = C2SActivity.TimeLimitItemExchange.ItemExchangeRequest.get_result_item_id(resultPtr);					//兑换后的道具ID
		if (OnTimeLimitItemExchangeResult != null)
		{
			OnTimeLimitItemExchangeResult(itemId, resultItemId);
		}
	}

	#endregion

	#region 摇钱树

	public static event Action OnEventLuckyWheelData;
	public static event Action OnEventLuckyWheelAwardIndex;
	public List<LuckyWheelPlayerData> LuckyWheelListData;
	public int LuckyWheelScore;
	public int LuckyWheelAwardIndex;

	/// <summary>
	/// The award index is checked on its own, before the sub id, so one message can carry both an
	/// award index and rank data.
	/// </summary>
	void OnHandleLuckyWheel(IntPtr ptr)
	{
		if (C2SActivity.LuckyWheel.has_award_index(ptr))
		{
			LuckyWheelAwardIndex = C2SActivity.LuckyWheel.get_award_index(ptr);
			if (OnEventLuckyWheelAwardIndex != null)
				OnEventLuckyWheelAwardIndex();
		}

		int subid = C2SActivity.LuckyWheel.get_subid(ptr);
		if (subid == (int)SubLuckyWheel.RANK_DATA)
		{
			OnGetluckyWheelRankData(C2SActivity.LuckyWheel.get_rank_data(ptr));
		}
	}

	/// <summary>
	/// Score stored, rank list rebuilt from the reply, then listeners notified.
	/// </summary>
	void OnGetluckyWheelRankData(IntPtr ptr)
	{
		LuckyWheelScore = C2SActivity.LuckyWheel.RankData.get_score(ptr);
		LuckyWheelListData.Clear();
		IntPtr ptrList = C2SActivity.LuckyWheel.RankData.get_rank_list(ptr);
		int c = LuckyWheelRankList.rank_info_size(ptrList);
		for (int i = 0; i < c; ++i)
		{
			IntPtr infoPtr = LuckyWheelRankList.get_rank_info(ptrList, i);
			LuckyWheelListData.Add(LuckyWheelPlayerData.CreateFromProto(infoPtr));
		}
		if (OnEventLuckyWheelData != null)
			OnEventLuckyWheelData();
	}

	public void RequestLuckyWheelInfo()
	{
		using (var msg = new LuckyWheelDataRequest())
		{
			msg.Send();
		}
	}
	public void RequestLuckyWheelAwardIndex()
	{
		using (var msg = new LuckyWheelAwardIndexRequest())
		{
			msg.Send();
		}
	}
	public void RequestLuckyWheelAward()
	{
		using (var msg = new LuckyWheelAwardRequest())
		{
			msg.Send();
		}
	}
	#endregion
	#region 迷宫寻宝

	public delegate void MazeFindGemDelegate(int oldPos,int step);
	public static event MazeFindGemDelegate OnMazeFindGemEvent;
	public static event Action<bool> OnMazeFindGemChangeEvent;		//通知大转盘是否是终点
	
	/// <summary>
	/// 迷宫协议
	/// </summary>
	/// <param name="obj"></param>
	private void MazeFindGemProcess(IntPtr obj)
	{
		// Listeners get the position from before the move, because the move is applied at the end;
		// a step of 0 or less fires the change event instead. The new position wraps modulo 14:
		// position 12 with step 3 gives 15 % 14 = 1.
		IntPtr info = C2SActivity.MazeFindGem.get_info(obj);
		int step = C2SActivity.MazeFindGem.Info.get_step(info);

		if (C2SActivity.MazeFindGem.Info.has_payreward_count(info))
			MainPlayer.Instance.MazePayRewardCount = C2SActivity.MazeFindGem.Info.get_payreward_count(info);

		if(step > 0)
		{
			if (OnMazeFindGemEvent != null)
				OnMazeFindGemEvent(MainPlayer.Instance.MazePosIndex,step);
		}
		else
        {
			if (OnMazeFindGemChangeEvent != null)
				OnMazeFindGemChangeEvent(true);
        }
		MyDebug.Log("迷宫寻宝新的的位置： == " + MainPlayer.Instance.MazePosIndex);
        MainPlayer.Instance.MazePosIndex = (MainPlayer.Instance.MazePosIndex + step) % 14;
    }
	#endregion
	#region 月卡每日福利
	public static event Action OnEventMonthCardAward;
	/// <summary>
	/// Bit day + 1 marks the daily reward of the day counted from the purchase day; see
	/// IsMonthCardAwarded.
	/// </summary>
	private BitMask monthCard_award = new BitMask(MAX_HOT_ACTIVITY_SUBGROUP);		//月卡每日福利
	public void SetMonthCardAward(int index, bool b)
	{
		monthCard_award.Set(index, b);
	}

	public bool IsMonthCardAward(int index)
	{
		return monthCard_award.IsSet(index);
	}

	public void ReadMonthCard(IntPtr extDataPtr)
	{
		IntPtr ptr = ExtData.get_month_card(extDataPtr);
		monthCard_award.Read(ptr);
	}

	public void OnMonthCardAward(IntPtr ptr)
	{
		IntPtr result = C2SActivity.MonthCard.get_flag_info(ptr);
		monthCard_award.Read(result);
		if (OnEventMonthCardAward != null)
			OnEventMonthCardAward();
	}

	/// <summary>
	/// 判断月卡当天是否已领取
	/// </summary>
	/// <returns><c>true</c>, if month card awarded was ised, <c>false</c> otherwise.</returns>
	public bool IsMonthCardAwarded()
	{
		// Day 0 after purchase checks bit 1; a span of MAX_HOT_ACTIVITY_SUBGROUP days or more
		// reports false.
		int day = XYTime.CalcServerDaySpan(MainPlayer.Instance.monthCardBuyDay);
		if (day < MAX_HOT_ACTIVITY_SUBGROUP)
			return IsMonthCardAward(day+1);
		else
			return false;
	}
	/// <summary>
	/// Success and failure are both shown as a prompt and a chat system message with the target
	/// player's name.
	/// </summary>
	private void OnHandleMonthcardPresented(IntPtr ptr)
	{
		bool isSuccess = Proto.C2SActivity.MonthCardPresented.get_success(ptr);
		string name = Proto.C2SActivity.MonthCardPresented.get_player_name(ptr);
		string msg = null;
		if (isSuccess)
		{
			msg = string.Format(Global.config.client_strings.PresenteMonthCardTips, name);
		}
		else
		{
			msg = string.Format(Global.config.client_strings.PresenteMonthCardFailTips, name);
		}
		GameMessgeUI.ShowPrompt(msg, false);
		Chat.AddChatSystemMsg(msg);
	}
	/// <summary>
	/// 已领取月卡今日奖励的记录
	/// </summary>
	private void SetMonthCardAwardedToday()
	{
		// Uses the same day-to-bit mapping as IsMonthCardAwarded and ignores spans past the mask.
		int day = XYTime.CalcServerDaySpan(MainPlayer.Instance.monthCardBuyDay);
		if (day < MAX_HOT_ACTIVITY_SUBGROUP)
			SetMonthCardAward(day+1, true);
	}
	/// <summary>
	/// 请求领取月卡奖励
	/// </summary>
	public void ReqMonthCardAward()
	{
		using (MonthCardGiftMsg msg = new MonthCardGiftMsg())
		{
			msg.Send();
		}
	}
	/// <summary>
	/// 发送赠送月卡请求
	/// </summary>
	public void MonthCardPresented(int sn)
	{
		using (MonthCardPresentedMsg msg = new MonthCardPresentedMsg())
		{
			msg.SetTargetSn(sn);
			msg.Send();
		}
	}
	#endregion
	#region 离线竞技场
	public OfflineArenaData mOfflineArenaData = null;
	public List<OfflineArenaPlayerData> mOfflineArenaMatchData = null;
	public List<OfflineArenaPlayerData> mOfflineArenaRankData = null;
	public List<OfflineArenaRecord> mOfflineArenaRecords = null;
	
	public static event Action OnOfflineArenaInfoResult;
	public static event Action OnOfflineArenaRankResult;
	/// <summary>
	/// Info and top-rank replies share one parser; unknown sub ids are ignored.
	/// </summary>
	private void OnHandleOfflineArena(IntPtr ptr)
	{
		IntPtr offlinePtr = C2SActivity.get_offline_arena(ptr);
		int subid = C2SActivity.OfflineArenaMsg.get_subid(offlinePtr);
		switch(subid)
		{
		case (int)SubOfflineArena.S2C_INFO:										// 获取离线竞技场的战报信息
			OnHandleOfflineArenaInfo(offlinePtr);
			break;
		case (int)SubOfflineArena.S2C_TOP_RANK:								// 获取最强玩家排行榜信息
			OnHandleOfflineArenaRank(offlinePtr);
			break;
		}
	}
	
	
	private void OnHandleOfflineArenaInfo(IntPtr ptr)
	{
		OnHandleOfflineInfoDetail(C2SActivity.OfflineArenaMsg.get_info(ptr), (int)SubOfflineArena.S2C_INFO);
		if(OnOfflineArenaInfoResult != null)
		{
			OnOfflineArenaInfoResult();
		}
	}

	private void OnHandleOfflineArenaRank(IntPtr ptr)
	{
		OnHandleOfflineInfoDetail(C2SActivity.OfflineArenaMsg.get_top_rank(ptr), (int)SubOfflineArena.S2C_TOP_RANK);
		if(OnOfflineArenaRankResult != null)
		{
			OnOfflineArenaRankResult();
		}
	}
	
	/// <summary>
	/// An INFO reply clears the match list and the records, a TOP_RANK reply clears only the rank
	/// list; the records loop runs for both, so records in a TOP_RANK reply are appended to the
	/// existing ones. The rank field keeps its value when absent.
	/// </summary>
	private void OnHandleOfflineInfoDetail(IntPtr ptr, int type)
	{
		if (type == (int)SubOfflineArena.S2C_INFO)
		{
			mOfflineArenaMatchData.Clear();
			mOfflineArenaRecords.Clear();
		}
		else if (type == (int)SubOfflineArena.S2C_TOP_RANK)
		{
			mOfflineArenaRankData.Clear();
		}
		if (C2SActivity.OfflineArenaMsg.Details.has_rank(ptr))
		{
			mOfflineArenaData.rank = C2SActivity.OfflineArenaMsg.Details.get_rank(ptr);
		}
		//排行榜列表
		int c = C2SActivity.OfflineArenaMsg.Details.rank_list_size(ptr);
		// The same entries go to the match list or to the rank list depending on type.
		for(int i = 0; i < c; ++i)
		{
			IntPtr rankInfo = C2SActivity.OfflineArenaMsg.Details.get_rank_list(ptr, i);
			OfflineArenaPlayerData pd		= new OfflineArenaPlayerData();
			pd.Sn							= OfflineArena.RankInfo.get_sn(rankInfo);
			pd.Name							= OfflineArena.RankInfo.get_name(rankInfo);
			pd.Level						= OfflineArena.RankInfo.get_level(rankInfo);
			pd.Occupation					= OfflineArena.RankInfo.get_occupation(rankInfo);
			pd.rank							= OfflineArena.RankInfo.get_rank(rankInfo);
			pd.FightValue					= OfflineArena.RankInfo.get_fight_value(rankInfo);
			if (type == (int)SubOfflineArena.S2C_INFO)
			{
				mOfflineArenaMatchData.Add(pd);
			}
			else if (type == (int)SubOfflineArena.S2C_TOP_RANK)
			{
				mOfflineArenaRankData.Add(pd);
			}
		}
		//战报列表
		int d = C2SActivity.OfflineArenaMsg.Details.records_size(ptr);
		for(int i = 0; i < d; ++i)
		{
			IntPtr record = C2SActivity.OfflineArenaMsg.Details.get_records(ptr, i);
			OfflineArenaRecord rd			= new OfflineArenaRecord();
			rd.Name = OfflineArena.FightRecord.get_name(record);
			rd.Rank_change					= OfflineArena.FightRecord.get_rank_change(record);
			rd.success						= OfflineArena.FightRecord.get_win(record);
			rd.active						= OfflineArena.FightRecord.get_active(record);
			mOfflineArenaRecords.Add(rd);
		}
		// Only the match list is sorted, by descending rank via the offline-arena comparer.
		if (type == (int)SubOfflineArena.S2C_INFO)
		{
			mOfflineArenaMatchData.Sort(CompareByRank);
		}
	}
	/// <summary>
	/// 用于去名次排序
	/// </summary>
	/// <param name="x"></param>
	/// <param name="y"></param>
	/// <returns></returns>
	private static int CompareByRank(OfflineArenaPlayerData x, OfflineArenaPlayerData y)
	{ 
		// Descending: ranks 3, 10, 5 sort to 10, 5, 3. C# overload resolution picks this one for
		// OfflineArenaPlayerData lists by parameter type.
		return y.rank - x.rank; 
	}

	public void ClearOfflineArenaRankData()
	{
		mOfflineArenaRankData.Clear();
	}
	#endregion
	#region 在线礼包
	/// <summary>
	/// 在线礼包最大领取礼包索引
	/// </summary>
	public int MAX_ONLINE_GIFT 
	{
		// Count of configured online gifts; 0 with a trace when the config array is absent.
		get {
			if (Global.config.online_gift.info == null)
			{
				LOG.Trace("配置错误: Global.config.online_gift.info = null");
				return 0;
			}
			return Global.config.online_gift.info.Length; 
		}
	}

	public static event Action OnEventOlineGiftCountChanged;

	/// <summary>
	/// Gift n uses bit n, starting at 1.
	/// </summary>
	private BitMask onlineGift_award = new BitMask(ONLINE_GIFT_MASK_SIZE);		//在线礼包领取标志
	public bool IsOnlineGiftAwarded(int index)
	{
		return onlineGift_award.IsSet(index);
	}

	public void SetOnlineGiftAwarded(int index)
	{
		onlineGift_award.Set(index, true);

		if (OnEventOlineGiftCountChanged != null)
			OnEventOlineGiftCountChanged();
	}

	/// <summary>
	/// Example: with 5 gifts and bits 1 to 5 set, the next index is 6, which is past 5, so the
	/// gifts are over.
	/// </summary>
	public bool IsEndOnlineGift()
	{
		int giftIndex = GetOnlineGiftIndex();
		return giftIndex > MAX_ONLINE_GIFT;
	}

	/// <summary>
	/// First unclaimed gift from 1 upwards; if bits 1 to 29 are all set the loop ends and 30 is
	/// returned.
	/// </summary>
	public int GetOnlineGiftIndex()
	{
		int i = 1;
		for (; i < ONLINE_GIFT_MASK_SIZE; i++)
		{
			if (!IsOnlineGiftAwarded(i))
				break;
		}
		
		return i;
	}
	/// <summary>
	/// 读取领取状态
	/// //服务器使用LSB、MSB，即内存最低地址存放有效位（低位）
	/// </summary>
	/// <param name="extDataPtr"></param>
	public void ReadOnlineGift(IntPtr extDataPtr)
	{
		// Loads the claim bits from the online gift block of the extended data.
		IntPtr ptr = Proto.ExtData.get_online_gift_data(extDataPtr);
		onlineGift_award.Read(ptr);
	}

	/// <summary>
	/// 请求领取在线礼包
	/// </summary>
	public void ReqOnlineGiftAward(int index)
	{
		using (OnlineGiftAwardMsg msg = new OnlineGiftAwardMsg(index))
		{
			msg.Send();
		}
	}
	#endregion

	#region 答题
	
	public static event Action<int> OnQuestionRequest;
	public static event Action<int, int, bool> OnQuestionAnswerResult;
	public static event Action<string, int> OnQuestionResultPrompt;
	public static event Action<int> OnQuestionDayChange;
	/// <summary>
	/// Dispatches question sub-messages. The answer reply updates running totals and the streak on
	/// MainPlayer; the begin and day-change replies both fire OnQuestionDayChange with the same
	/// argument.
	/// </summary>
	void QuestionProcess(IntPtr ptr)
	{
		IntPtr msgPtr = C2SActivity.get_question(ptr);
		int subid = C2SActivity.Question.get_subid(msgPtr);
		IntPtr subMsgPtr = IntPtr.Zero;
		switch (subid)
		{
		case (int)SubActivity.QUESTION_REQ_RESP:
			subMsgPtr = C2SActivity.Question.get_question_resp(msgPtr);
			int idx = Proto.Index.get_index(subMsgPtr);
			// Indexes of 0 or below are ignored, leaving the current question as it was.
			if (idx > 0)
			{
				MainPlayer.Instance.QuestionCurRefid = idx;
				if(OnQuestionRequest != null) OnQuestionRequest(idx);
			}
			break;
		case (int)SubActivity.QUESTION_ANSWER_RESP:
			subMsgPtr = C2SActivity.Question.get_begin_question_resp(msgPtr);
			int refid = C2SActivity.Question.Answer.get_question_refid(subMsgPtr);
			int answerIndex = C2SActivity.Question.Answer.get_answer_index(subMsgPtr);

			MainPlayer.Instance.QuestionCumMoney = C2SActivity.Question.Answer.get_total_money(subMsgPtr);
			MainPlayer.Instance.QuestionCumExp = C2SActivity.Question.Answer.get_total_exp(subMsgPtr);
			MainPlayer.Instance.QuestionCurCount++;
			bool issuccess = false;

			// The player's stored choice decides success: the miss-answer type always counts as
			// right, the initial index means no answer and counts as wrong, and any other choice
			// must equal the server's answer index.
			if(MainPlayer.Instance.QuestionAnswerId == MiscQuestionProxy.missAnswerType) issuccess = true;
			else if(MainPlayer.Instance.QuestionAnswerId != (int)QuestionMsgConst.INIT_ANSWER_IDX)
			{
				issuccess = MainPlayer.Instance.QuestionAnswerId == answerIndex;
			}
			if (issuccess)
			{
				MainPlayer.Instance.QuestionContiuneCount++;
				MainPlayer.Instance.QuestionRightCount ++;
			}
			else
			{
				MainPlayer.Instance.QuestionContiuneCount = 0;
			}
			// With no listener the stored choice is reset here; with a listener it is left for the
			// listener to handle.
			if(OnQuestionAnswerResult != null)
			{
				OnQuestionAnswerResult(refid, answerIndex, issuccess);
			}
			else
			{
				MainPlayer.Instance.QuestionAnswerId = (int)QuestionMsgConst.INIT_ANSWER_IDX;
			}
			break;
		case (int)SubActivity.QUESTION_FINAL_SCORE_RESP:
			subMsgPtr = C2SActivity.Question.get_final_score_resp(msgPtr);
			string name = C2SActivity.Question.FinalScore.get_player_name(subMsgPtr);
			int data = C2SActivity.Question.FinalScore.get_count(subMsgPtr);
			if(OnQuestionResultPrompt != null)
			{
				OnQuestionResultPrompt(name, data);
			}
			break;
		case (int)SubActivity.QUESTION_BEGIN_MSG:
			if(OnQuestionDayChange != null)
			{
				OnQuestionDayChange((int)QuestionMsgConst.QUESTION_DAY_CHANGE_NONE);
			}
			break;
		case (int)SubActivity.QUESTION_DAY_CHANGE_RESP:
			subMsgPtr = C2SActivity.Question.get_day_change_resp(msgPtr);
			bool isNewDay = Proto.Boolean.get_value(subMsgPtr);

			LOG.Trace("答题跨天协议返回");
			// QuestionClear runs for every day-change reply; the event fires only when the server
			// flags a new day.
			MainPlayer.Instance.QuestionClear();
			if(isNewDay && OnQuestionDayChange != null)
			{
				OnQuestionDayChange((int)QuestionMsgConst.QUESTION_DAY_CHANGE_NONE);
			}
			break;
		default:
			break;
		}
	}
	#endregion

	#region 充值返利(1元档)
	/// <summary>
	/// Mirrors the consume-ingot mask for the one-unit tier: tier i uses bit i + 1, and the checks
	/// below compare against TLAccumulatePayN1.
	/// </summary>
	private BitMask consumeIngot_awardN1 = new BitMask(MAX_HOT_ACTIVITY_SUBGROUP);	//充值返利(1元档)领取标志

	// 检查充值返利配置
	public static bool CheckRechargeAwardConfigN1()
	{
		// Same checks and prompt as CheckConsumeIngotConfig, applied to the tl_pay_amount_n1
		// config.
		if (Global.config.tl_pay_amount_n1 == null)
		{
			LOG.Trace("充值返利配置错误 Global.config.tl_pay_amount_n1=null");
			return false;
		}
		TLPayAmountConfig[] items = Global.config.tl_pay_amount_n1.config;
		if (items == null)
		{
			GameMessgeUI.ShowPrompt("没有充值返利奖励的数据配置！", false);
			return false;
		}
		return true;
	}

	// 是否领取
	public bool IsRechargeAwardN1(int index)
	{
		return consumeIngot_awardN1.IsSet(index);
	}

	// 提前数据库数据
	public void ReadRechargeAwardN1(IntPtr extDataPtr)
	{
		IntPtr tptr = ExtData.get_tl_pay_amount_n1_data(extDataPtr);
		IntPtr intptr = TLPayAmountData.get_tl_pay_amount_data(tptr);
		consumeIngot_awardN1.Read(intptr);
	}

	// 判断小红点
	/// <summary>
	/// 有未领取的奖励
	/// </summary>
	/// <returns></returns>
	public bool HasRechargeN1()
	{
		// True when any configured tier is unclaimed, whatever the amount paid.
		if (!CheckRechargeAwardConfigN1())
			return false;
		TLPayAmountConfig[] items = Global.config.tl_pay_amount_n1.config;
		for (int i = 0; i < items.Length; i++)
		{
			if (!IsRechargeAwardN1(i + 1))
				return true;
		}
		return false;
	}
	// 充值返利 广播 
	public static event Action OnEventRechargeAwardN1;
	public void OnRechargeAwardN1(IntPtr ptr)
	{
		ptr = C2SActivity.TLPayAmountN1.get_flag_info(ptr);
		consumeIngot_awardN1.Read(ptr);
		if (OnEventRechargeAwardN1 != null)
			OnEventRechargeAwardN1();
	}
	/// <summary>
	/// Also needs TLAccumulatePayN1 at or above the tier's value.
	/// </summary>
	public bool HasRechargeAwardN1()
	{
		if (!CheckRechargeAwardConfigN1())
			return false;
		TLPayAmountConfig[] items = Global.config.tl_pay_amount_n1.config;
		for (int i = 0; i < items.Length; i++)
		{
			if (!IsRechargeAwardN1(i + 1) && MainPlayer.Instance.TLAccumulatePayN1 >= items[i].value)
				return true;
		}
		return false;
	}
	// 领取充值返利奖励1元档
	public ChargeAwardStatus GetRechargeAwardStatusN1(int index, int amount)
	{
		// Amount first, then claim bit index + 1, as in GetConsumeIngotAwardStatus.
		if (MainPlayer.Instance.TLAccumulatePayN1 < amount)
		{
			return ChargeAwardStatus.NOT_CHARGE_ENOUGH;
		}
		else if (IsRcvdRechargeAwardN1(index))
		{
			return ChargeAwardStatus.RECEIVED;
		}
		return ChargeAwardStatus.CAN_RECEIVE;
	}
	public bool IsRcvdRechargeAwardN1(int index)
	{
		return consumeIngot_awardN1.IsSet(index + 1);
	}
	/// <summary>
	/// Sends the tier and the chosen option; flags change only when OnRechargeAwardN1 reads the
	/// server's reply.
	/// </summary>
	public void ReqRechargeAwardN1(int index, int choice)
	{
		using (var msg = new RechargeAwardMsg())
		{
			msg.SetAward(index, choice);
			msg.Send();
		}
	}
	#endregion

	#region 单机PVE数据处理
	// 可参战马匹最大数量
	public const int PHASE_MAX = 4;
	/// <summary>
	/// One entry per schema type 0 to PHASE_MAX - 1, filled by the constructor; the rank list below
	/// is shared by all types.
	/// </summary>
	RidingAloneChallengeData[] mRidingAloneChanllengeData = new RidingAloneChallengeData[PHASE_MAX];
	List<RidingAloneRankInfo> mRidingAloneRankData = new List<RidingAloneRankInfo>();

	/// <summary>
	/// Null for a type outside the array.
	/// </summary>
	public RidingAloneChallengeData GetRidingAloneChallengeData(int type)
	{
		if (type >= 0 && type < mRidingAloneChanllengeData.Length)
		{
			return mRidingAloneChanllengeData[type];
		}
		return null;
	}
	public List<RidingAloneRankInfo> GetRidingAloneRankList()
	{
		return mRidingAloneRankData;
	}
	public void ReadRidingAlone(IntPtr extObj)
	{
		OnHandleRidingAloneChallenge(ExtData.get_riding_alone_data(extObj));
	}

	private void OnHandleRidingAlone(IntPtr ptr)
	{
		int subid = C2SActivity.RidingAlone.get_subid(ptr);
		switch (subid)
		{
		case (int)SubRidingAlone.QUERY_RESULT:
			OnHandleRingdingAloneRank(C2SActivity.RidingAlone.get_query_result(ptr));
			break;
		case (int)SubRidingAlone.SELF_RESULT:
			OnHandleRingdingAloneSelfRank(C2SActivity.RidingAlone.get_self_result(ptr));
			break;
		case (int)SubRidingAlone.QUERY_UPDATE:
			SetOneChallenge(C2SActivity.RidingAlone.get_update_data(ptr));
			break;
		}
	}

	public static event Action OnRidingALoneUpdate;
	public static event Action<int> OnRidingAloneRank;

	/// <summary>
	/// The single rank list is replaced whichever type the reply is for, and the type goes to
	/// listeners so they can tell which one they got.
	/// </summary>
	private void OnHandleRingdingAloneRank(IntPtr ptr)
	{
		int type = C2SActivity.RidingAlone.QueryRankInfoResult.get_type(ptr);
		mRidingAloneRankData.Clear();
		int count = C2SActivity.RidingAlone.QueryRankInfoResult.rank_info_size(ptr);
		for (int i = 0; i < count; i++)
		{
			RidingAloneRankInfo info = new RidingAloneRankInfo();
			IntPtr item = C2SActivity.RidingAlone.QueryRankInfoResult.get_rank_info(ptr, i);
			info.sn				= RidingRankInfo.get_sn(item);
			info.name			= RidingRankInfo.get_name(item);
			info.level			= RidingRankInfo.get_level(item);
			info.fight_value	= RidingRankInfo.get_fight_value(item);
			info.finish_level	= RidingRankInfo.get_finish_level(item);
			info.use_time		= RidingRankInfo.get_use_time(item);
			mRidingAloneRankData.Add(info);
		}
		if (OnRidingAloneRank != null)
			OnRidingAloneRank(type);
	}

	/// <summary>
	/// A type outside the array is ignored without notifying.
	/// </summary>
	private void OnHandleRingdingAloneSelfRank(IntPtr ptr)
	{
		int type = C2SActivity.RidingAlone.SelfRankInfoResult.get_type(ptr);
		if (type >= 0 && type < mRidingAloneChanllengeData.Length)
		{
			mRidingAloneChanllengeData[type].rank = C2SActivity.RidingAlone.SelfRankInfoResult.get_rank(ptr);
			if (OnRidingALoneUpdate != null)
				OnRidingALoneUpdate();
		}
	}

	/// <summary>
	/// SetOneChallenge notifies for each entry and this method once more, so N entries raise the
	/// update N + 1 times.
	/// </summary>
	private void OnHandleRidingAloneChallenge(IntPtr ptr)
	{
		int count = RidingAloneData.datas_size(ptr);
		for (int i = 0; i < count; i++)
		{
			SetOneChallenge(RidingAloneData.get_datas(ptr, i));
		}
		if (OnRidingALoneUpdate != null)
			OnRidingALoneUpdate();
	}

	/// <summary>
	/// Out-of-range types are skipped but listeners are still notified.
	/// </summary>
	private void SetOneChallenge(IntPtr ptr)
	{
		int type = RidingAloneData.SchemaData.get_schema_type(ptr);
		if (type >= 0 && type < mRidingAloneChanllengeData.Length)
		{
			mRidingAloneChanllengeData[type].finish_level = RidingAloneData.SchemaData.get_finish_level(ptr);
			mRidingAloneChanllengeData[type].use_time = RidingAloneData.SchemaData.get_use_time(ptr);
		}
		if (OnRidingALoneUpdate != null)
			OnRidingALoneUpdate();
	}

	/// <summary>
	/// Type 0 is always open; type t needs type t - 1 finished up to MiscRidingProxy's max level
	/// for that type, so for type 2 the check reads entry 1.
	/// </summary>
	public bool CanEnterDungeon(int type)
	{
		if(type > 0)
		{
			int type_lv = mRidingAloneChanllengeData[type - 1].finish_level;
			if(type_lv < MiscRidingProxy.GetMaxLevel(type - 1))
			{
				return false;
			}
		}
		return true;
	}
	#endregion

	#region 王城逃亡
	public static event Action<RoomEscapeRankData> OnRoomEscapeRankEvent;
	public static event Action OnRoomEscapeLevelEvent;

	public RoomEscapeRankData roomEscapeRankData = new RoomEscapeRankData();
	/// <summary>完成关卡</summary>
	public int roomEscapeFinishLevel;	
	/// <summary>
	/// Rank replies fill roomEscapeRankData and pass it on; level updates go to
	/// OnRoomEscapseLevelChg, which ext data loading shares.
	/// </summary>
	void OnRoomEscapeData(IntPtr ptr)
	{
		int subid = C2SActivity.RoomEscape.get_subid(ptr);
		switch (subid)
		{
		case (int)SubRoomEscape.QUERY_RESULT:
			roomEscapeRankData.ReadRank(C2SActivity.RoomEscape.get_query_resp(ptr));
			if(OnRoomEscapeRankEvent != null)
			{
				OnRoomEscapeRankEvent(roomEscapeRankData);
			}
			break;
		case (int)SubRoomEscape.LEVEL_UPDATE:
			OnRoomEscapseLevelChg(C2SActivity.RoomEscape.get_update(ptr));
			break;
		}
	}
	
	public void ReadRoomEscape(IntPtr ptr)
	{
		IntPtr rePtr = ExtData.get_room_escape_data(ptr);
		OnRoomEscapseLevelChg(rePtr);
	}
	
	public void OnRoomEscapseLevelChg(IntPtr ptr)
	{
		roomEscapeFinishLevel = RoomEscapeData.get_finish_level(ptr);
		LOG.Trace("roomEscapeFinishLevel -> " + roomEscapeFinishLevel);
		if (OnRoomEscapeLevelEvent != null)
		{
			OnRoomEscapeLevelEvent();
		}
	}

	/// <summary>
	/// With finish level 3, levels 1 to 3 are HOLD, 4 is FIGHTING and 5 up is NOT_OPEN. With
	/// nothing finished, level 1 is FIGHTING and level 2 up NOT_OPEN.
	/// </summary>
	public RELevelStatus GetRoomEscapeLevelStatus(int level)
	{
		if(roomEscapeFinishLevel <= 0 && level == 1)
		{
			return RELevelStatus.FIGHTING;
		}
		else if(level <= roomEscapeFinishLevel)
		{
			return RELevelStatus.HOLD;
		}
		else if(level > roomEscapeFinishLevel + 1)
		{
			return RELevelStatus.NOT_OPEN;
		}
		return RELevelStatus.FIGHTING;
	}
	#endregion

	#region 玲珑神瓶
	public static event Action<bool> OnSlideBottleEvent;

	/// <summary>
	/// Only the draw-award reply is acted on, firing the event with true.
	/// </summary>
	void OnSlideBottleProcess(IntPtr ptr)
	{
		int subid = C2SActivity.PalaceTreasure.get_subid(C2SActivity.get_palace_treasure(ptr));
		switch (subid)
		{
		case (int)SubTreasure.S2C_DRAW_AWARD:
			if (OnSlideBottleEvent != null)
				OnSlideBottleEvent(true);
			break;
		default:
			break;
		}
	}
	#endregion

	#region 限时等级礼包
	
	/// <summary>
	/// Static delegate field, assignable from anywhere; called after each login gift result.
	/// </summary>
	public static Action OnRcvdTLLoginGiftCB;
	
	/// <summary>
	/// Day n of the login gift uses bit n.
	/// </summary>
	private BitMask loginGift = new BitMask(30);
	public void ReadTLLoginGift(IntPtr extDataPtr)
	{
		IntPtr ptr = ExtData.get_login_gift(extDataPtr);
		loginGift.Read(ptr);
	}
	
	public void OnRcvdTLLoginGift(IntPtr ptr)
	{
		IntPtr result = C2SActivity.LimitTimeCommon.get_result(ptr);
		// The mask is reset first so the server result replaces it instead of adding to earlier
		// bits.
		loginGift.Reset();
		loginGift.Read(result);
		
		if (OnRcvdTLLoginGiftCB != null)
			OnRcvdTLLoginGiftCB();
	}
	
	public void RcvTLLoginGift()
	{
		using (TLLoginGiftMsg msg = new TLLoginGiftMsg())
		{
			msg.Send();
		}
	}
	
	/// <summary>
	/// Index 1 is the activity's begin day and each further index one day later, all compared at
	/// midnight in the server year. If today is begin + 2 days, index 3 is CAN_RECEIVE, 2 is
	/// TIME_OUT and 4 is NOT_OPEN. A claimed bit wins over dates, an index below 1 is NOT_OPEN, and
	/// any exception is logged and reported as TIME_OUT.
	/// </summary>
	public LTAwardStatus GetLoginGiftStatus(int index)
	{
		if (index < 1)
			return LTAwardStatus.NOT_OPEN;
		if (loginGift.IsSet(index))
			return LTAwardStatus.RECEIVED;
		try
		{
			ActivityReference actRef = Global.activity_mgr.GetReference((int)ActivityEnum.UI_ACTIVITY_TYPE_LOGIN);
			
			DateTime bd = new DateTime(XYTime.ServerTime.Year, actRef.BeginMonth, actRef.BeginDay, 0, 0, 0);
			DateTime cd = new DateTime(XYTime.ServerTime.Year, XYTime.ServerTime.Month, XYTime.ServerTime.Day, 0, 0, 0);
			DateTime ed = new DateTime(XYTime.ServerTime.Year, actRef.EndMonth, actRef.EndDay, 0, 0, 0);
			
			DateTime id = bd.AddDays(index - 1);
			
			if (id < cd)
				return LTAwardStatus.TIME_OUT;
			else if (id > cd)
				return LTAwardStatus.NOT_OPEN;
			return LTAwardStatus.CAN_RECEIVE;
		}
		catch (Exception ex)
		{
			LOG.Trace(ex.ToString());
		}
		return LTAwardStatus.TIME_OUT;
	}
	
	public DateTime GetLoginGiftBeginDate()
	{
		ActivityReference actRef = Global.activity_mgr.GetReference((int)ActivityEnum.UI_ACTIVITY_TYPE_LOGIN);
		
		return new DateTime(XYTime.ServerTime.Year, actRef.BeginMonth, actRef.BeginDay, 0, 0, 0);
	}
	
	/// <summary>
	/// 1-based day inside the begin-to-end range, -1 outside it or on any exception: today = begin
	/// + 2 days returns 3.
	/// </summary>
	public int GetLoginGiftCurDay()
	{
		try
		{
			ActivityReference actRef = Global.activity_mgr.GetReference((int)ActivityEnum.UI_ACTIVITY_TYPE_LOGIN);
			
			DateTime bd = new DateTime(XYTime.ServerTime.Year, actRef.BeginMonth, actRef.BeginDay, 0, 0, 0);
			DateTime cd = new DateTime(XYTime.ServerTime.Year, XYTime.ServerTime.Month, XYTime.ServerTime.Day, 0, 0, 0);
			DateTime ed = new DateTime(XYTime.ServerTime.Year, actRef.EndMonth, actRef.EndDay, 0, 0, 0);
			
			if (cd >= bd && cd <= ed)
			{
				TimeSpan ts = cd - bd;
				return ts.Days + 1;
			}
		}
		catch (Exception ex)
		{
			LOG.Trace(ex.ToString());
		}
		return -1;
	}
	#endregion

	#region 商城推荐-格兰罗德
	/// <summary>
	/// 格兰罗德数据储存
	/// </summary>
	/// <param name="_index"> 第几个档 </param>
	/// <param name="_remain"> 档里面剩下的 </param>
	public TLPurchaseData tlPurchaseData = new TLPurchaseData(-1,0);
	/// <summary>
	/// 格兰罗德数据更改事件
	/// </summary>
	public static event Action<TLPurchaseData> OnTLPurchaseData;
	/// <summary>
	/// 格兰罗德处理
	/// </summary>
	/// <param name="ptr"></param>
	private void OnTLPurchase(IntPtr ptr)
	{
		// The whole record is replaced, so listeners get a new object each time.
		int subid = C2SActivity.TLPurchase.get_subid(ptr);
		switch (subid)
		{
			case (int)SubTLPurchase.S2C_TL_PURCHASE:
				IntPtr data = C2SActivity.TLPurchase.get_data(ptr);
				int index = Proto.Purchase.get_index(data);
				int remain = Proto.Purchase.get_count(data);
				tlPurchaseData = new TLPurchaseData(index, remain);
				if (OnTLPurchaseData != null)
					OnTLPurchaseData(tlPurchaseData);
				break;
		}
	}
	/// <summary>
	/// 该档格兰罗德 是否可以被购买
	/// </summary>
	/// <returns></returns>
	public bool TLPurchaseCanPurchase()
	{
		// The index must lie in 0 to count - 1, and only the last tier also needs remaining stock.
		// With 3 tiers, index 1 with 0 left is still true, index 2 with 0 left is false, and the
		// initial -1 is false.
		bool indexIsGreaterThanZero = tlPurchaseData.index >= 0;
		bool indexIsLessThanConfiguringNumber = tlPurchaseData.index < MiscTLPurchaseProxy.GetCount();
		bool isLastDumpStillHavenumbers = tlPurchaseData.index == MiscTLPurchaseProxy.GetCount()-1 ? tlPurchaseData.remain > 0 : true;
		return indexIsGreaterThanZero && indexIsLessThanConfiguringNumber && isLastDumpStillHavenumbers;
	}
	#endregion

	#region 战歌争霸
	public static event Action OnWarlordOpenResponed;
	public static event Action OnWarlordRankResponed;
	public static event Action OnWarlordScoreChanged;
	public static event Action OnWarlordComboCountChanged;
	public int WarlordCamp;
	public bool IsNeedPromptWarlordCamp = false;
	public int ScroeOfDongZhuo = 0;
	public int ScoreOfZhuHou = 0;
	public int ScoreOfMine = 0;
	public int WarlordRank = 0;
	public int[] WarlordPlayerCount = null;
	public int WarlordComboCount = 0;
	public List<WarlordRankData> WarlordRanksData;

	/// <summary>
	/// ENTER_RESP stores the camp and raises a prompt flag without an event; KILL_BOSS posts a chat
	/// message only when the monster has a role reference.
	/// </summary>
	private void OnHandleWarlord(IntPtr ptr)
	{
		int subid = C2SActivity.Warlords.get_subid(ptr);
		switch (subid)
		{
		case (int)SubWarlords.S2C_OPEN_ACT_RESP:
			OnHandleOpenResponed(C2SActivity.Warlords.get_open_act_resp(ptr));
			break;
		case (int)SubWarlords.S2C_ENTER_RESP:
			IntPtr campPtr = C2SActivity.Warlords.get_enter_resp(ptr);
			WarlordCamp = C2SActivity.Warlords.BattleCamp.get_camp(campPtr);
			IsNeedPromptWarlordCamp = true;
			break;
		case (int)SubWarlords.S2C_QUERY_RANK_RESP:
			OnHandleWarlordRankResponed(C2SActivity.Warlords.get_query_rank_resp(ptr));
			break;
		case (int)SubWarlords.S2C_TOTAL_SCORE:
			OnHandleWarlordTotleScore(C2SActivity.Warlords.get_total_score(ptr));
			break;
		case (int)SubWarlords.S2C_MYSCORE:
			OnHandleWarlordMyScore(C2SActivity.Warlords.get_myscore(ptr));
			break;
		case (int)SubWarlords.S2C_PLAYER_RANK:
			OnHandleWarlordRank(C2SActivity.Warlords.get_player_rank(ptr));
			break;
		case (int)SubWarlords.S2C_COMBO_COUNT:
			IntPtr comboPtr = C2SActivity.Warlords.get_combo_count(ptr);
			WarlordComboCount = C2SActivity.Warlords.Combo.get_count(comboPtr);
			if (OnWarlordComboCountChanged != null)
				OnWarlordComboCountChanged();
			break;
		case (int)SubWarlords.S2C_KILL_BOSS:
			IntPtr monsterIdPtr = C2SActivity.Warlords.get_monster_id(ptr);
			int monsterId = RefID.get_refid(monsterIdPtr);
			RoleReference roleRef = Global.role_mgr.GetReference(monsterId);
			if (roleRef != null)
				Chat.AddChatSystemMsg(string.Format(ErrorCodes.GetText(ErrorCodes.WARLORD_KILL_BOSS), roleRef.Name));
			break;
		}
	}

	private void OnHandleOpenResponed(IntPtr ptr)
	{
		WarlordCamp = C2SActivity.Warlords.BattleInfo.get_camp(ptr);
		OnHandleCampTotalScore(C2SActivity.Warlords.BattleInfo.get_score(ptr));

		IntPtr playerCountPtr = C2SActivity.Warlords.BattleInfo.get_player_count(ptr);
		WarlordPlayerCount = null;
		// The player count array is rebuilt at the size of the reply.
		WarlordPlayerCount = new int[Proto.IntArray.value_size(playerCountPtr)];
		for (int i = 0; i < WarlordPlayerCount.Length; i ++)
		{
			WarlordPlayerCount[i] = Proto.IntArray.get_value(playerCountPtr, i);
		}

        if (OnWarlordOpenResponed != null)
            OnWarlordOpenResponed();
	}

	private void OnHandleWarlordRankResponed(IntPtr ptr)
	{
		WarlordRanksData.Clear();
		int c = C2SActivity.Warlords.Ranklist.info_size(ptr);
		for (int i = 0; i < c; ++i)
		{
			IntPtr iptr = C2SActivity.Warlords.Ranklist.get_info(ptr, i);
			WarlordRankData info = new WarlordRankData();
			info.Sn = C2SActivity.Warlords.RankInfo.get_player_sn(iptr);
			info.Name = C2SActivity.Warlords.RankInfo.get_player_name(iptr);
			info.Rank = C2SActivity.Warlords.RankInfo.get_rank(iptr);
			info.Score = C2SActivity.Warlords.RankInfo.get_score(iptr);
			info.Camp = C2SActivity.Warlords.RankInfo.get_camp(iptr);
			info.Field = C2SActivity.Warlords.RankInfo.get_battlefield(iptr);
			info.EvenCut = C2SActivity.Warlords.RankInfo.get_combo_count(iptr);
			WarlordRanksData.Add(info);
		}
		if (OnWarlordRankResponed != null)
			OnWarlordRankResponed();
	}

	private void OnHandleWarlordTotleScore(IntPtr ptr)
	{
		OnHandleCampTotalScore(ptr);
		if (OnWarlordScoreChanged != null)
			OnWarlordScoreChanged();
	}

	private void OnHandleWarlordMyScore(IntPtr ptr)
	{
		ScoreOfMine = C2SActivity.Warlords.MyScore.get_score(ptr);
		if (OnWarlordScoreChanged != null)
			OnWarlordScoreChanged();
	}

	private void OnHandleWarlordRank(IntPtr ptr)
	{
		WarlordRank = C2SActivity.Warlords.PlayerRank.get_rank(ptr);
		// A rank of 0 posts nothing; otherwise the chat text picks its field name by adding the
		// current map's index to WARLORD_FIELD_LOW.
		if (WarlordRank != 0)
			Chat.AddChatSystemMsg(string.Format(ErrorCodes.GetText(ErrorCodes.WARLORD_FINISH_RANK_PROMPT),
			                                              ErrorCodes.GetText(ErrorCodes.WARLORD_FIELD_LOW + MiscWarlords.GetIndexByMapId(World.currentMap.ID)), WarlordRank));
	}

	/// <summary>
	/// Stores both camp totals without notifying; the callers raise the events.
	/// </summary>
	private void OnHandleCampTotalScore(IntPtr ptr)
	{
		ScroeOfDongZhuo = C2SActivity.Warlords.CampTotalScore.get_dongzhuojun(ptr);
		ScoreOfZhuHou = C2SActivity.Warlords.CampTotalScore.get_zhuhoujun(ptr);
	}
	#endregion

	#region 世界BOOS
	public delegate void OnWorldBossDelegate(WorldBossData data);
	public static event OnWorldBossDelegate OnWorldBoss;

	public static event OnWorldBossRankList OnWorldBossRank;
	public delegate void OnWorldBossRankList();

	public WorldBossData mWorldBossData = null;

	/// <summary>
	/// Boss HP and score arrive in separate messages; each fills its own fields and sets the others
	/// to -1, so listeners of OnWorldBoss can check which fields are -1 to see what the message
	/// carried.
	/// </summary>
	public void OnWorldBossProto(IntPtr Ptr)
	{
		IntPtr worldboss_ptr = C2SActivity.get_world_boss(Ptr);
		int subid = C2SActivity.WorldBoss.get_subid(worldboss_ptr);

		switch (subid)
		{
		case (int)SubWorldBoss.S2C_BOSS_HP:
			IntPtr influencePtr = C2SActivity.WorldBoss.get_influence(worldboss_ptr);
			if(C2SActivity.WorldBoss.Influence.has_current(influencePtr))
			{
				int worldBossHp = C2SActivity.WorldBoss.Influence.get_current(influencePtr);
				int worldbossMaxHp = Global.config.world_boss.TotalInfluence;

				// The shown HP is total influence minus the reported current value, floored at 0:
				// total 1000 and current 300 give 700.
				mWorldBossData.mMyScore = -1;
				mWorldBossData.mWorldBossMaxHp = worldbossMaxHp;
				mWorldBossData.mWorldBossHp = worldbossMaxHp - worldBossHp;

				if (mWorldBossData.mWorldBossHp < 0)
				{
					mWorldBossData.mWorldBossHp = 0;
				}

				if (OnWorldBoss != null)
					OnWorldBoss(mWorldBossData);
			}
		break;
		case (int)SubWorldBoss.S2C_MY_SCORE:
			
			IntPtr myScorePtr = C2SActivity.WorldBoss.get_myscore(worldboss_ptr);
			mWorldBossData.mMyScore = -1;
			mWorldBossData.mWorldBossHp = -1;
			mWorldBossData.mWorldBossMaxHp = -1;
			if(C2SActivity.WorldBoss.MyScore.has_score(myScorePtr))
			{
				mWorldBossData.mMyScore = C2SActivity.WorldBoss.MyScore.get_score(myScorePtr);
			}
			
			if (OnWorldBoss != null)
				OnWorldBoss(mWorldBossData);
			break;
		case (int)SubWorldBoss.S2C_OPEN_RANK_LIST:
			LOG.Trace("收到打开排行消息:{0}", (int)SubWorldBoss.S2C_OPEN_RANK_LIST);
			IntPtr rankListPtr = C2SActivity.WorldBoss.get_ranklist(worldboss_ptr);
			int size = C2SActivity.WorldBoss.Ranklist.info_size(rankListPtr);
			LOG.Trace("有{0}个数据", size);
			IntPtr rankInfoPtr;
			int _rank = -1;
			string _name = "null";
			int _socre = -1;
			// Rank entries are handed to WorldBossRankListUI's static preload, not kept here; its
			// earlier items are cleared first.
			WorldBossRankListUI.ClearPreItem();
			for(int i = 0; i < size; i++)
			{
				rankInfoPtr = C2SActivity.WorldBoss.Ranklist.get_info(rankListPtr, i);
				_name = C2SActivity.WorldBoss.RankInfo.get_player_name(rankInfoPtr);
				_socre = C2SActivity.WorldBoss.RankInfo.get_score(rankInfoPtr);
				_rank = C2SActivity.WorldBoss.RankInfo.get_rank(rankInfoPtr);
				LOG.Trace("姓名:{0}, 战绩:{1}, 排行{2}",_name,_socre,_rank);
				WorldBossRankListUI.preLoadItem(_rank,_name,_socre);
			}
			
			if(OnWorldBossRank != null)
				OnWorldBossRank();
			break;
		case (int)SubWorldBoss.S2C_BOSS_KILLED:
			GameMessgeUI.ShowPrompt(ErrorCodes.ACTIVE_FINISHED, false); 
			break;
		case (int)SubWorldBoss.S2C_PLAYER_AWARD:
			IntPtr awardPtr = C2SActivity.WorldBoss.get_player_award(worldboss_ptr);
			C2SActivity.WorldBoss.PlayerAward.AwardType atype = C2SActivity.WorldBoss.PlayerAward.get_type(awardPtr);
			switch(atype)
			{
			case C2SActivity.WorldBoss.PlayerAward.AwardType.EndAward:
				
				int rank = C2SActivity.WorldBoss.PlayerAward.get_rank(awardPtr);
				string etext = null;
				// A rank of 0 gets the not-in-ranking text instead of a rank number.
				if(rank == 0)
				{
					etext = ErrorCodes.GetText(ErrorCodes.NOT_IN_RANK100);
				}
				else
				{
					etext = string.Format(ErrorCodes.GetText(ErrorCodes.IN_RANK_N), rank);
				}
				Chat.AddChatSystemMsg(etext);
					
				break;
			case C2SActivity.WorldBoss.PlayerAward.AwardType.KillLeader:
				Chat.AddChatSystemMsg(ErrorCodes.GetText(ErrorCodes.KICK_HEADER));
				break;
				
			}
			break;
		default:
			break;
		}
	}
	#endregion

	#region 群英精华树 -New
	public int group_tree_award_level;
	public uint group_tree_water_next_time;
	public int group_tree_water_times;
	public int group_tree_level;
	public int group_tree_exp;
	public static Action OnGroupTreeUpdate;
	public static Action OnGroupTreeLevelUpdate;
	/// <summary>
	/// Each field present in the update is stored and its event raised at once, so one message can
	/// raise OnGroupTreeUpdate and OnGroupTreeLevelUpdate several times. Other sub ids are ignored.
	/// </summary>
	private void OnGroupTreeActProcess(IntPtr ptr)
	{
		int subid = C2SActivity.GroupTree.get_subid(ptr);
		IntPtr gptr;
		switch (subid)
		{
			case (int)SubGroupTree.C2S_UPDATE_TREE_INFO:
			gptr = C2SActivity.GroupTree.get_update_tree_info(ptr);
			if (C2SActivity.GroupTree.UpdateTreeInfo.has_water_time(gptr))
			{
				group_tree_water_times = C2SActivity.GroupTree.UpdateTreeInfo.get_water_time(gptr);
				if (OnGroupTreeUpdate != null)
					OnGroupTreeUpdate();
			}
			if (C2SActivity.GroupTree.UpdateTreeInfo.has_player_tree_level(gptr))
			{
				group_tree_award_level = C2SActivity.GroupTree.UpdateTreeInfo.get_player_tree_level(gptr);
				if (OnGroupTreeLevelUpdate != null)
					OnGroupTreeLevelUpdate();
			}
			if (C2SActivity.GroupTree.UpdateTreeInfo.has_next_water_time(gptr))
			{
				group_tree_water_next_time = C2SActivity.GroupTree.UpdateTreeInfo.get_next_water_time(gptr);
				if (OnGroupTreeUpdate != null)
					OnGroupTreeUpdate();
			}
			if (C2SActivity.GroupTree.UpdateTreeInfo.has_tree_level(gptr))
			{
				group_tree_level = C2SActivity.GroupTree.UpdateTreeInfo.get_tree_level(gptr);
				if (OnGroupTreeLevelUpdate != null)
					OnGroupTreeLevelUpdate();
			}
			if (C2SActivity.GroupTree.UpdateTreeInfo.has_tree_exp(gptr))
			{
				group_tree_exp = C2SActivity.GroupTree.UpdateTreeInfo.get_tree_exp(gptr);
				if (OnGroupTreeUpdate != null)
					OnGroupTreeUpdate();
			}
			break;
		}
	}
	#endregion
}

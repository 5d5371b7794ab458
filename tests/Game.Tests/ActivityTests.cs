/*
 * Checks how ActivityData takes in each activity's server records. A test builds a record with the
 * Proto bindings and delivers it through Act, Part, Deliver, Login or Property. It then reads
 * ActivityData's fields and queries, the player's fields, the prompt and the chat's system lines.
 * Fired hooks ActivityData's static events and delegate fields to a shared list, so the tests also
 * check which notifications a record raises and in what order. The last two tests run the game
 * server process through Serve instead, checking the requests it prints and typing replies for the
 * game to handle.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static Proto;
using A = Proto.C2SActivity;

// ActivityData: the server's records built through the bindings and handed as bytes to the handler
// the game registers with the game connection; what it keeps, fires and sends.
public class ActivityTests : ServerTest
{
	/// <summary>
	/// Holds one undo per handler that Fired attaches. Dispose runs them all, because the events
	/// are static and would otherwise keep adding to this test's lists in later tests.
	/// </summary>
	readonly List<Action> unsubscribe = new List<Action>();
	readonly ActivityData ad;
	readonly MainPlayer me;

	public ActivityTests()
	{
		Global.LoadConfig();
		ActivityData.Clear();
		// A new MainPlayer and empty system chat lines, so me, LastChat and the Empty checks see
		// only this test's changes.
		MainPlayer.Instance = me = new MainPlayer();
		Chat.Instance.systemMsgs.Clear();
		ad = ActivityData.Instance;
	}

	public override void Dispose()
	{
		unsubscribe.ForEach(a => a());
		// The login gift test pins the server clock to a fixed time, so it is set back to now
		// here.
		XYTime.ServerTick = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		base.Dispose();
	}

	// The server stand-in on a free port with the game connected; each C2SActivity it receives makes
	// it send the records, and each line written to it the blocks of that line.
	void Serve(string records)
	{
		// The scenario file in the data folder is rewritten on each call before the server starts.
		string scenario = Path.Combine(data, "activity.txt");
		File.WriteAllText(scenario, records);
		GameServer("-scenario " + scenario + " -login C2SActivity");
		Assert.True(GameConnection.Connect());
	}

	// The deliverer of a part's messages, each with the part's own subid (an enum or int).
	static Action<object, Action<IntPtr>> Part(SubActivity subid, Func<IntPtr, IntPtr> part, Action<IntPtr, int> setSubid)
	{
		// Convert.ToInt32 lets sub be any enum or int. The part's subid is set before fill runs,
		// so fill sees a record already tagged.
		return (sub, fill) => Act(subid, part, p => { setSubid(p, Convert.ToInt32(sub)); fill(p); });
	}

	// An award-flag mask with these bits set.
	static void Mask(IntPtr intArray, params int[] bits)
	{
		// One 32-bit word is made for each started 32 bits. For example, bits 0 and 33 give two
		// words, 1 and 2, because bit 33 is bit 1 of word 1. At least one bit is needed, since Max
		// of none throws.
		int[] words = new int[bits.Max() / 32 + 1];
		foreach (int b in bits)
			words[b / 32] |= 1 << (b % 32);
		foreach (int w in words)
			Records.IntArray.add_value(intArray, w);
	}

	// The names of ActivityData's events (or static delegate fields) in the order they fire.
	List<string> Fired(params string[] names)
	{
		var fired = new List<string>();
		foreach (string name in names)
		{
			// Each name is looked up as a public event first, then as a public field. A name that
			// is neither leaves field null and throws here.
			EventInfo ev = typeof(ActivityData).GetEvent(name);
			FieldInfo field = typeof(ActivityData).GetField(name);
			Type type = ev != null ? ev.EventHandlerType : field.FieldType;
			// The lambda takes exactly the delegate's parameters so it can be built as that
			// delegate type. It ignores them and only adds the name to the shared list.
			var args = type.GetMethod("Invoke").GetParameters().Select(p => Expression.Parameter(p.ParameterType)).ToArray();
			Delegate d = Expression.Lambda(type, Expression.Call(Expression.Constant(fired), "Add", null, Expression.Constant(name)), args).Compile();
			if (ev != null)
			{
				// The events are static, so the target is null.
				ev.AddEventHandler(null, d);
				unsubscribe.Add(() => ev.RemoveEventHandler(null, d));
			}
			else
			{
				// Combine keeps any delegate already in the field, and the undo removes only this
				// one.
				field.SetValue(null, Delegate.Combine((Delegate)field.GetValue(null), d));
				unsubscribe.Add(() => field.SetValue(null, Delegate.Remove((Delegate)field.GetValue(null), d)));
			}
		}
		return fired;
	}

	static string Text(int code) { return ErrorCodes.GetText(code); }
	/// <summary>
	/// Last throws when no system line has been written.
	/// </summary>
	static string LastChat { get { return Chat.Instance.systemMsgs.Last(); } }

	static void Player(IntPtr p, string name, int occup, int score)
	{
		BeheadedCaptureFlagInfo.set_player_name(p, name);
		BeheadedCaptureFlagInfo.set_occupation(p, occup);
		BeheadedCaptureFlagInfo.set_score(p, score);
	}

	static void Occup(IntPtr o, int occup, int score)
	{
		OccupationInfo.set_occupation(o, occup);
		OccupationInfo.set_score(o, score);
	}

	[Fact]
	public void BeheadedCaptureFlagKeepsScoresRanksAndTheResult()
	{
		var fired = Fired("OnBeheadedCamptureMyScore", "OnBeheadedCamptureQualifyingRemainTime", "OnBeheadedCamptureQualifying",
			"OnBeheadedCamptureSelfOccupRank", "OnBeheadedCamptureTotalRank", "OnBeheadedCamptureEndData", "OnBeheadedCamptureWeekRank");
		var flag = Part(SubActivity.SLAY_OCCUPY, A.get_beheaded_captureflag, A.BeheadedCaptureFlag.set_subid);
		BeheadedCamptureData data = ad.beheadedCamptureData;
		flag(SubBeheadedCamuflag.KILL_INFO, p => A.BeheadedCaptureFlag.MyScore.set_score(A.BeheadedCaptureFlag.get_my_qualifying_score(p), 88));
		flag(SubBeheadedCamuflag.QUALIFYING_REMAIN_TIME, p => Proto.Index.set_index(A.BeheadedCaptureFlag.get_qualifying_remain_time(p), 120));
		Engine.Tick(2f);
		// The score of 88 is kept. The 120 s remaining read 118 after two seconds of Tick.
		Assert.Equal(88, data.myscore);
		Assert.Equal(118, data.mapFirstTime.remainSecond);

		// each rank list replaces the one before
		flag(SubBeheadedCamuflag.QUALIFYING_RANK, p =>
		{
			IntPtr rank = A.BeheadedCaptureFlag.get_qualifying_rank_resp(p);
			Player(A.BeheadedCaptureFlag.BeheadedCaptureFlagRank.add_rank_info(rank), "关羽", 1, 30);
			Player(A.BeheadedCaptureFlag.BeheadedCaptureFlagRank.add_rank_info(rank), "张飞", 2, 20);
		});
		flag(SubBeheadedCamuflag.QUALIFYING_RANK, p => Player(A.BeheadedCaptureFlag.BeheadedCaptureFlagRank.add_rank_info(A.BeheadedCaptureFlag.get_qualifying_rank_resp(p)), "赵云", 3, 10));
		Assert.Equal(new[] { "赵云" }, data.qualifyingRank.Select(r => r.name));
		flag(SubBeheadedCamuflag.SELF_OCCUPATION, p =>
		{
			IntPtr o = A.BeheadedCaptureFlag.get_self_occupation_resp(p);
			Occup(o, 1, 500);
			Player(OccupationInfo.add_player_rank_info(o), "关羽", 1, 30);
		});
		// The own-occupation record sets the occupation score of 500 and its player list holds the
		// one entry sent.
		Assert.Equal(500, data.occupScore);
		Assert.Equal("关羽", data.selfOccuptionRank.Single().name);
		flag(SubBeheadedCamuflag.OCCUPATION, p =>
		{
			IntPtr total = A.BeheadedCaptureFlag.get_occupation_resp(p);
			Player(A.BeheadedCaptureFlag.BeheadedCaptureFlagTotalRank.add_rank_info(total), "张飞", 2, 20);
			Occup(A.BeheadedCaptureFlag.BeheadedCaptureFlagTotalRank.add_score(total), 1, 300);
		});
		// Occupation 1 was sent with 300; occupation 2 was not sent and reads 0.
		Assert.Equal(300, data.totalOccupationData.Occup2Score(1));
		Assert.Equal(0, data.totalOccupationData.Occup2Score(2));
		Assert.Equal("张飞", data.totalOccupationData.playerRank.Single().name);

		// the result: a tie at the top has no winner; item ids are narrowed to short
		flag(SubBeheadedCamuflag.OCCUPATIONEND, p =>
		{
			IntPtr end = A.BeheadedCaptureFlag.get_occupation_end_resp(p);
			IntPtr award = A.BeheadedCaptureFlag.OccupationInfoRank.add_award_info(end);
			A.BeheadedCaptureFlag.OccupationInfoAward.set_item_id(award, 40000);
			A.BeheadedCaptureFlag.OccupationInfoAward.set_item_count(award, 5);
			Occup(A.BeheadedCaptureFlag.OccupationInfoRank.add_rank_info(end), 1, 300);
			Occup(A.BeheadedCaptureFlag.OccupationInfoRank.add_rank_info(end), 2, 300);
			Occup(A.BeheadedCaptureFlag.OccupationInfoRank.add_rank_info(end), 3, 100);
		});
		BeheadedCamptureData.EndData first = data.endData;
		// 40000 does not fit a short: 40000 - 65536 = -25536.
		Assert.Equal(-25536, first.awards[0].item_ref);
		Assert.Equal(5, first.awards[0].count);
		// Occupations 1 and 2 tie at 300, so neither wins. Occupation 3 lost, and 9 was never
		// sent. Each occupation's row still keeps its own score, here 100 for 3.
		Assert.False(first.IsWinnerOccup(1) || first.IsWinnerOccup(3) || first.IsWinnerOccup(9));
		Assert.Equal(100, first.GetOccupItem(3).score);
		// A second result makes a new EndData object. Alone at 400, occupation 2 is now the
		// winner.
		flag(SubBeheadedCamuflag.OCCUPATIONEND, p => Occup(A.BeheadedCaptureFlag.OccupationInfoRank.add_rank_info(A.BeheadedCaptureFlag.get_occupation_end_resp(p)), 2, 400));
		Assert.NotSame(first, data.endData);
		Assert.True(data.endData.IsWinnerOccup(2));
		flag(SubBeheadedCamuflag.WEEK, p => Player(A.BeheadedCaptureFlag.BeheadedCaptureFlagRank.add_rank_info(A.BeheadedCaptureFlag.get_week_resp(p)), "马超", 4, 90));
		Assert.Equal(90, data.weekRank.Single().score);
		// Each delivery raises its one event; the two rank lists and the two results each fire
		// twice.
		Assert.Equal(new[] { "OnBeheadedCamptureMyScore", "OnBeheadedCamptureQualifyingRemainTime", "OnBeheadedCamptureQualifying", "OnBeheadedCamptureQualifying",
			"OnBeheadedCamptureSelfOccupRank", "OnBeheadedCamptureTotalRank", "OnBeheadedCamptureEndData", "OnBeheadedCamptureEndData", "OnBeheadedCamptureWeekRank" }, fired);
	}

	static IntPtr Contestant(IntPtr list, int rank, string name)
	{
		IntPtr c = Records.ImperialContestRank.add_rank_info(list);
		Records.ImperialContestInfo.set_rank(c, rank);
		Records.ImperialContestInfo.set_player_name(c, name);
		return c;
	}

	[Fact]
	public void ImperialContestListsSortByRankAndFixturesRefreshInPlace()
	{
		var fired = Fired("OnContestSummaryResult", "OnContestDailyResult", "OnContestFixturesResult", "OnContestMyScoreChanged", "OnContestTryoutRemainTime");
		var contest = Part(SubActivity.IMPERIAL_CONTEST, A.get_imperial_contest, Records.C2SActivity.ImperialContest.set_subid);
		// A summary without a daily champion clears the one set beforehand, and the week champion
		// is taken from the record.
		ad.mContestSummaryDailyKemp = new ContestPlayerData();
		contest(SubContest.S2C_SUMARRY_RESP, p => Records.ImperialContestInfo.set_player_name(A.ImperialContest.Summary.get_week_champion(A.ImperialContest.get_summary_resp(p)), "吕布"));
		Assert.Null(ad.mContestSummaryDailyKemp);
		Assert.Equal("吕布", ad.mContestSummaryWeekKemp.player_name);
		contest(SubContest.S2C_DAILY_MEDAL_RESP, p =>
		{
			// Sent in the order 3, 1, 2, the daily list comes out sorted by rank.
			foreach (int rank in new[] { 3, 1, 2 })
				Contestant(A.ImperialContest.get_daily_medal_resp(p), rank, "p" + rank);
		});
		Assert.Equal(new[] { 1, 2, 3 }, ad.mContestDailyData.Select(c => c.rank));

		// fixtures go to the slot of their rank (1-16); an update keeps the slot's object and the
		// optional fields it lacks, and takes the new player's occupation
		contest(SubContest.S2C_KNOCKOUT_RANK_RESP, p =>
		{
			IntPtr c = Contestant(A.ImperialContest.get_knockout_rank_resp(p), 2, "貂蝉");
			Records.ImperialContestInfo.set_score(c, 7);
			Records.ImperialContestInfo.set_occupation(c, 3);
			// Rank 17 falls outside the 16 slots and is dropped, so only one slot is filled.
			Contestant(A.ImperialContest.get_knockout_rank_resp(p), 17, "x");
		});
		// Rank 2 lands in slot index 1.
		ContestPlayerData slot = ad.mContestFixturesData[1];
		contest(SubContest.S2C_KNOCKOUT_RANK_RESP, p =>
		{
			IntPtr c = Contestant(A.ImperialContest.get_knockout_rank_resp(p), 2, "小乔");
			Records.ImperialContestInfo.set_occupation(c, 5);
			Records.ImperialContestInfo.set_round(c, 2);
		});
		Assert.Same(slot, ad.mContestFixturesData[1]);
		// Name, round and occupation come from the update. Score 7 stays from the first record,
		// because the update did not set it.
		Assert.Equal(("小乔", 7, 2, 5), (slot.player_name, slot.score, slot.round, slot.player_occ));
		Assert.Equal(1, ad.mContestFixturesData.Count(c => c != null));

		// A typed handler beside the Fired one, so the time the event passes can be read.
		int remain = 0;
		Action<int> onRemain = t => remain = t;
		ActivityData.OnContestTryoutRemainTime += onRemain;
		contest(SubContest.S2C_MY_SCORE, p => Records.C2SActivity.ImperialContest.MyScore.set_score(A.ImperialContest.get_my_tryout_score(p), 42));
		contest(SubContest.S2C_TRYOUT_REMAIN_TIME, p => Proto.Index.set_index(A.ImperialContest.get_tryout_remain_time(p), 90));
		ActivityData.OnContestTryoutRemainTime -= onRemain;
		Assert.Equal((42, 90), (ad.mContestScore, remain));
		Assert.Equal(new[] { "OnContestSummaryResult", "OnContestDailyResult", "OnContestFixturesResult", "OnContestFixturesResult",
			"OnContestMyScoreChanged", "OnContestTryoutRemainTime" }, fired);
	}

	[Fact]
	public void ArenaCountsMatchesKingDefenceAndOfflineArena()
	{
		var fired = Fired("OnMatchResult", "OnKingRefenceWaveChange", "OnKingDefence", "OnKingDefenceShopItemCdStart", "OnOfflineArenaInfoResult", "OnOfflineArenaRankResult");
		// a count the message lacks keeps its value
		Act(SubActivity.ONLINE_ARENA, A.get_online_arena_update, p => Records.OnlineArena.set_win_count(p, 5));
		Act(SubActivity.ONLINE_ARENA, A.get_online_arena_update, p => Records.OnlineArena.set_fail_count(p, 2));
		BattleFieldData bf = ad.mBattleFieldData;
		// Wins come from the first record and losses from the second; draws were never sent and
		// stay 0.
		Assert.Equal((5, 2, 0), (bf.BattleFieldWinCount, bf.BattleFieldFailCount, bf.BattleFieldDrawCount));
		// a failed match leaves the opponent as it was
		Act(SubActivity.ONLINE_ARENA_MATCH_RESULT, A.get_online_arena_match_result, p => Records.C2SActivity.MatchResult.set_name(p, "x"));
		Assert.Null(ad.mBattleFieldMatchData.Name);
		Act(SubActivity.ONLINE_ARENA_MATCH_RESULT, A.get_online_arena_match_result, p =>
		{
			Records.C2SActivity.MatchResult.set_success(p, true);
			Records.C2SActivity.MatchResult.set_name(p, "貂蝉");
			Records.C2SActivity.MatchResult.set_win_count(p, 9);
		});
		// With success set, the opponent's name and wins are taken.
		Assert.Equal(("貂蝉", 9), (ad.mBattleFieldMatchData.Name, ad.mBattleFieldMatchData.WinCount));

		var king = Part(SubActivity.KING_DEFENCE, A.get_king_defence, Records.C2SActivity.KingDefence.set_subid);
		// The second INFO repeats wave 1 and sets only the enemy count. The hp of 80 stays, and
		// the wave-change event fires once while OnKingDefence fires for both records.
		king(SubKingDefence.INFO, p => { Records.C2SActivity.KingDefence.Info.set_wave_count(A.KingDefence.get_info(p), 1); Records.C2SActivity.KingDefence.Info.set_king_hp(A.KingDefence.get_info(p), 80); });
		king(SubKingDefence.INFO, p => { Records.C2SActivity.KingDefence.Info.set_wave_count(A.KingDefence.get_info(p), 1); Records.C2SActivity.KingDefence.Info.set_enemy_count(A.KingDefence.get_info(p), 4); });
		Assert.Equal((1, 4, 80), (ad.mKingDefeceData.mWaveCount, ad.mKingDefeceData.mEnemyCount, ad.mKingDefeceData.mKingHp));
		// an item's cooldown (store 1: 60 s) runs from its start
		king(SubKingDefence.SET_ITEM_CD, p => Records.C2SActivity.KingDefence.SetUseItemCD.set_index(A.KingDefence.get_set_item_cd(p), 1));
		// At 59 s into its 60 s cooldown, store item 1 is still listed; at 60.5 s the refresh
		// drops it.
		Engine.Tick(59f);
		ad.RefreshShopItemCDData();
		Assert.True(ad.mShopItemCdData.ContainsKey(1));
		Engine.Tick(1.5f);
		ad.RefreshShopItemCDData();
		Assert.Empty(ad.mShopItemCdData);

		// offline arena: the match list sorts by rank, highest first; the top list clears only itself
		Action<SubOfflineArena, Func<IntPtr, IntPtr>, int[]> arena = (sub, details, ranks) => Act(SubActivity.OFFLINE_ARENA, A.get_offline_arena, p =>
		{
			Records.C2SActivity.OfflineArenaMsg.set_subid(p, (int)sub);
			IntPtr d = details(p);
			// Only the info part carries the player's own rank, 12.
			if (sub == SubOfflineArena.S2C_INFO)
				Records.C2SActivity.OfflineArenaMsg.Details.set_rank(d, 12);
			foreach (int r in ranks)
				Records.OfflineArena.RankInfo.set_rank(Records.C2SActivity.OfflineArenaMsg.Details.add_rank_list(d), r);
			// Each message adds one fight record named after its subid.
			Records.OfflineArena.FightRecord.set_name(Records.C2SActivity.OfflineArenaMsg.Details.add_records(d), "战报" + sub);
		});
		arena(SubOfflineArena.S2C_INFO, A.OfflineArenaMsg.get_info, new[] { 3, 9, 5 });
		arena(SubOfflineArena.S2C_TOP_RANK, A.OfflineArenaMsg.get_top_rank, new[] { 1 });
		// Ranks sent as 3, 9, 5 are listed 9, 5, 3.
		Assert.Equal(new[] { 9, 5, 3 }, ad.mOfflineArenaMatchData.Select(d => d.rank));
		Assert.Equal(1, ad.mOfflineArenaRankData.Single().rank);
		Assert.Equal(12, ad.mOfflineArenaData.rank);
		// The info and the top rank add one record each, 2 in all. The next info starts the list
		// over with its own one record.
		Assert.Equal(2, ad.mOfflineArenaRecords.Count);
		arena(SubOfflineArena.S2C_INFO, A.OfflineArenaMsg.get_info, new[] { 4 });
		Assert.Equal(1, ad.mOfflineArenaRecords.Count);
		Assert.Equal(new[] { "OnMatchResult", "OnMatchResult", "OnKingRefenceWaveChange", "OnKingDefence", "OnKingDefence", "OnKingDefenceShopItemCdStart",
			"OnOfflineArenaInfoResult", "OnOfflineArenaRankResult", "OnOfflineArenaInfoResult" }, fired);
	}

	// The login answer's counts of today: escorts (activity 29), interceptions, refreshes.
	static void Entries(IntPtr login, int escorts, int intercepts, int refreshes)
	{
		// The add_ calls run while the array is built, so all three count records exist before any
		// is filled.
		foreach (var (entry, id, count) in new[] { (Records.LoginResult.add_act_enter(login), 29, escorts),
			(Records.LoginResult.add_provender_enter(login), ProvenderCountID.PLAYER_INTERCEPT, intercepts), (Records.LoginResult.add_provender_enter(login), ProvenderCountID.PROV_REFRESH, refreshes) })
		{
			Records.LoginResult.EnterCount.set_id(entry, id);
			Records.LoginResult.EnterCount.set_count(entry, count);
		}
	}

	[Fact]
	public void EscortPhaseCountersAndRewardsFollowTheConfig()
	{
		// ProvId alone sets the phase. PHASE_OFFSET + 2 counts as the top quality, 1 is ESCORT_ING
		// with an immediate-finish cost of 10, and 0 is NO_SELECT_HORSE.
		ad.ProvId = ActivityData.PHASE_OFFSET + 2;
		Assert.True(ad.IsMaxQualitySelected);
		ad.ProvId = 1;
		Assert.Equal((ActivityData.ESCORT_ING, 10), (ad.EscortPhase, ad.ImmeediateCost));
		Assert.False(ad.IsMaxQualitySelected);
		ad.ProvId = 0;
		Assert.Equal(ActivityData.NO_SELECT_HORSE, ad.EscortPhase);

		// counters: activity 29 lets 3 escorts a day, the config 3 interceptions and 3 refreshes
		Login(r => Entries(r, 1, 1, 5));
		// 1 of 3 escorts used leaves 2, and 1 of 3 interceptions leaves 2. 5 refreshes used of 3
		// leave 0, not -2.
		Assert.Equal((2, 2, 0), (ad.RemainTimes, ad.InterceptCount, ad.CurrentFreeRefreshCount));
		Login(r => Entries(r, 4, 0, 0));
		// 4 escorts used of 3 also give 0.
		Assert.Equal(0, ad.RemainTimes);

		// rewards: misc 11 row of the player's level, times the cart's rate, less 20% an interception
		int money = 0, exp = 0, honour = 0;
		Login(r => Records.LoginResult.set_level(r, 2));
		ad.GetMyProvenderCompleteAward(2, 2, ref money, ref exp, ref honour);
		Assert.Equal((1080, 540, 10), (money, exp, honour));
		// interception: the first band the level gap fits gives the rate (gap 3: 100%, gap 7: 50%)
		Assert.True(ad.GetInterceptAward(2, 3, ref money, ref exp, ref honour));
		Assert.Equal(360, money);
		Assert.True(ad.GetInterceptAwarded(1, 1, 7, ref money, ref exp, ref honour));
		Assert.Equal(100, money);
		// A level gap of LevelOutOfBal fits no band, so no award is given.
		Assert.False(ad.GetInterceptAward(2, (int)InterceptPeopleLevel.LevelOutOfBal, ref money, ref exp, ref honour));
		Login(r => Records.LoginResult.set_level(r, 99));
		// At level 99 there is no misc row. money is set to -1 first, and it comes back untouched,
		// which shows that nothing was written.
		money = -1;
		ad.GetProvenderAward(2, ref money, ref exp, ref honour);
		Assert.Equal(-1, money);
		Assert.Equal(50f, ad.GetRoadX(300, 600));
	}

	[Fact]
	public void WorldBossHpScoreRanksAndAwards()
	{
		// The tuples record what each event carried. Five deliveries raise four events, in this
		// order.
		var seen = new List<(int, int, int)>();
		ActivityData.OnWorldBossDelegate onBoss = d => seen.Add((d.mWorldBossHp, d.mWorldBossMaxHp, d.mMyScore));
		ActivityData.OnWorldBoss += onBoss;
		var boss = Part(SubActivity.WORLD_BOSS, A.get_world_boss, Records.C2SActivity.WorldBoss.set_subid);
		// An influence record with no current value set.
		boss(SubWorldBoss.S2C_BOSS_HP, p => A.WorldBoss.get_influence(p));
		boss(SubWorldBoss.S2C_BOSS_HP, p => Records.C2SActivity.WorldBoss.Influence.set_current(A.WorldBoss.get_influence(p), 300000));
		boss(SubWorldBoss.S2C_BOSS_HP, p => Records.C2SActivity.WorldBoss.Influence.set_current(A.WorldBoss.get_influence(p), 1200000));
		boss(SubWorldBoss.S2C_MY_SCORE, p => A.WorldBoss.get_myscore(p));
		boss(SubWorldBoss.S2C_MY_SCORE, p => Records.C2SActivity.WorldBoss.MyScore.set_score(A.WorldBoss.get_myscore(p), 55));
		ActivityData.OnWorldBoss -= onBoss;
		Assert.Equal(new[] { (700000, 1000000, -1), (0, 1000000, -1), (-1, -1, -1), (-1, -1, 55) }, seen);

		boss(SubWorldBoss.S2C_OPEN_RANK_LIST, p =>
		{
			foreach (string name in new[] { "刘备", "曹操" })
				Records.C2SActivity.WorldBoss.RankInfo.set_player_name(Records.C2SActivity.WorldBoss.Ranklist.add_info(A.WorldBoss.get_ranklist(p)), name);
		});
		// The rank list goes into the rank screen's static list in the order sent.
		Assert.Equal(new[] { "刘备", "曹操" }, WorldBossRankListUI.preItems.Select(i => i.name));
		boss(SubWorldBoss.S2C_BOSS_KILLED, p => { });
		// A killed boss ends the activity with the ACTIVE_FINISHED prompt.
		Assert.Equal(Text(ErrorCodes.ACTIVE_FINISHED), Prompt());
		boss(SubWorldBoss.S2C_PLAYER_AWARD, p => Records.C2SActivity.WorldBoss.PlayerAward.set_type(A.WorldBoss.get_player_award(p), A.WorldBoss.PlayerAward.AwardType.EndAward));
		// An end award with no rank writes NOT_IN_RANK100. With rank 3 it writes IN_RANK_N filled
		// with 3, and a kill-leader award writes KICK_HEADER.
		Assert.Equal(Text(ErrorCodes.NOT_IN_RANK100), LastChat);
		boss(SubWorldBoss.S2C_PLAYER_AWARD, p =>
		{
			Records.C2SActivity.WorldBoss.PlayerAward.set_type(A.WorldBoss.get_player_award(p), A.WorldBoss.PlayerAward.AwardType.EndAward);
			Records.C2SActivity.WorldBoss.PlayerAward.set_rank(A.WorldBoss.get_player_award(p), 3);
		});
		Assert.Equal(string.Format(Text(ErrorCodes.IN_RANK_N), 3), LastChat);
		boss(SubWorldBoss.S2C_PLAYER_AWARD, p => Records.C2SActivity.WorldBoss.PlayerAward.set_type(A.WorldBoss.get_player_award(p), A.WorldBoss.PlayerAward.AwardType.KillLeader));
		Assert.Equal(Text(ErrorCodes.KICK_HEADER), LastChat);
	}

	[Fact]
	public void GuildTerritoryOwnersFlagAndTopGroups()
	{
		var fired = Fired("OnGroupTerritoryInfo", "OnGroupTerritoryFlagInfo", "OnGroupTerritoryOccupy", "OnGroupTerritoryThreeRank");
		var terr = Part(SubActivity.GROUP_TERRITORY, A.get_group_territory, Records.C2SActivity.GroupTerritory.set_subid);
		terr(SubGroupTerritory.S2C_TERR_INFO_RESP, p =>
		{
			IntPtr t = Records.C2SActivity.GroupTerritory.TerritoryInfoList.add_info(A.GroupTerritory.get_terrs_info_resp(p));
			Records.C2SActivity.GroupTerritory.TerritoryInfo.set_terr_id(t, 3);
			Records.C2SActivity.GroupTerritory.TerritoryInfo.set_group_leader(t, "刘备");
		});
		// Only territory 3 was sent, so territory 4 gives null.
		Assert.Equal("刘备", ad.GetTerritoryInfo(3).GroupLeader);
		Assert.Null(ad.GetTerritoryInfo(4));
		Assert.Equal(Text(ErrorCodes.NONE), ad.TerritoryGroupName);
		// the server says whether the award was taken
		terr(SubGroupTerritory.S2C_RESET_AWARD_FLAG, p => Proto.Boolean.set_value(A.GroupTerritory.get_reset_award_flag(p), false));
		// After the reset the award can be taken. The login data's got_award_flag then closes it,
		// and login data without the field leaves it closed.
		Assert.True(ad.CanGetTerritoryAward);
		Deliver(Proto.Msg.Id.ExtData, e => Records.GroupTerritoryData.set_got_award_flag(ExtData.get_group_territory(e), true));
		Assert.False(ad.CanGetTerritoryAward);
		Deliver(Proto.Msg.Id.ExtData, e => { });
		Assert.False(ad.CanGetTerritoryAward);

		terr(SubGroupTerritory.S2C_FLAG_INFO, p => Records.C2SActivity.GroupTerritory.FlagInfo.set_total_hp(A.GroupTerritory.get_flag_info(p), 100));
		terr(SubGroupTerritory.S2C_FLAG_INFO, p =>
		{
			Records.C2SActivity.GroupTerritory.FlagInfo.set_cur_hp(A.GroupTerritory.get_flag_info(p), 50);
			Records.C2SActivity.GroupTerritory.FlagInfo.set_group_name(A.GroupTerritory.get_flag_info(p), "魏");
		});
		// The total hp from the first flag record is kept when the second sets only the current hp
		// and the owner's name. Only that second record raises OnGroupTerritoryOccupy.
		Assert.Equal((50, 100, "魏"), (ad.TerritoryFlagHp, ad.TerritoryFlagMaxHp, ad.CurrentTerritoryOccupyName));
		Action<int[]> groups = ranks => terr(SubGroupTerritory.S2C_GROUP_SCORE_LIST, p =>
		{
			foreach (int r in ranks)
			{
				IntPtr g = Records.C2SActivity.GroupTerritory.GroupScoreList.add_groups(A.GroupTerritory.get_group_score(p));
				Records.C2SActivity.GroupTerritory.GroupScore.set_rank(g, r);
				// Damage is the rank times 100, so rank 2 shows a score of 200.
				Records.C2SActivity.GroupTerritory.GroupScore.set_damage(g, r * 100);
			}
		});
		groups(new[] { 1, 2 });
		groups(new[] { 2, 5 });
		// The second list replaces the first. Rank 1 is gone, rank 2 fills slot 1, and rank 5 has
		// no place among the four slots.
		Assert.Equal(new int?[] { null, 200, null, null }, ad.TerritoryTopThree.Select(t => t?.Score));
		terr(SubGroupTerritory.S2C_RESULT, p => Records.C2SActivity.GroupTerritory.ActResult.set_rank(A.GroupTerritory.get_result(p), 2));
		Assert.Equal(2, ad.TerritoryRank);
		Assert.Equal(new[] { "OnGroupTerritoryInfo", "OnGroupTerritoryFlagInfo", "OnGroupTerritoryFlagInfo", "OnGroupTerritoryOccupy",
			"OnGroupTerritoryThreeRank", "OnGroupTerritoryThreeRank" }, fired);
	}

	[Fact]
	public void WarlordsCampsScoresAndTheirChatLines()
	{
		var fired = Fired("OnWarlordOpenResponed", "OnWarlordRankResponed", "OnWarlordScoreChanged", "OnWarlordComboCountChanged");
		var war = Part(SubActivity.WARLORDS, A.get_warlords, Records.C2SActivity.Warlords.set_subid);
		war(SubWarlords.S2C_OPEN_ACT_RESP, p =>
		{
			IntPtr info = A.Warlords.get_open_act_resp(p);
			Records.C2SActivity.Warlords.BattleInfo.set_camp(info, 1);
			Records.C2SActivity.Warlords.CampTotalScore.set_zhuhoujun(A.Warlords.BattleInfo.get_score(info), 20);
			Mask(A.Warlords.BattleInfo.get_player_count(info), 0, 33);
		});
		// ScroeOfDongZhuo was not sent and reads 0.
		Assert.Equal((1, 0, 20), (ad.WarlordCamp, ad.ScroeOfDongZhuo, ad.ScoreOfZhuHou));
		// The player-count mask with bits 0 and 33 is read back as its two words, 1 and 2.
		Assert.Equal(new[] { 1, 2 }, ad.WarlordPlayerCount);
		war(SubWarlords.S2C_ENTER_RESP, p => Records.C2SActivity.Warlords.BattleCamp.set_camp(A.Warlords.get_enter_resp(p), 2));
		// The enter reply names camp 2 where the open reply gave 1, and ActivityData then wants a
		// camp prompt.
		Assert.True(ad.IsNeedPromptWarlordCamp);
		war(SubWarlords.S2C_QUERY_RANK_RESP, p => Records.C2SActivity.Warlords.RankInfo.set_combo_count(Records.C2SActivity.Warlords.Ranklist.add_info(A.Warlords.get_query_rank_resp(p)), 6));
		war(SubWarlords.S2C_MYSCORE, p => Records.C2SActivity.Warlords.MyScore.set_score(A.Warlords.get_myscore(p), 9));
		war(SubWarlords.S2C_COMBO_COUNT, p => Records.C2SActivity.Warlords.Combo.set_count(A.Warlords.get_combo_count(p), 4));
		// A rank row's combo count reads as EvenCut.
		Assert.Equal((2, 6, 9, 4), (ad.WarlordCamp, ad.WarlordRanksData.Single().EvenCut, ad.ScoreOfMine, ad.WarlordComboCount));

		// rank 0 is not announced; the field's name comes from the map
		Login(r => Records.LoginResult.set_map(r, 402));
		// A player rank of 0, left unset, writes no chat line.
		war(SubWarlords.S2C_PLAYER_RANK, p => A.Warlords.get_player_rank(p));
		Assert.Empty(Chat.Instance.systemMsgs);
		war(SubWarlords.S2C_PLAYER_RANK, p => Records.C2SActivity.Warlords.PlayerRank.set_rank(A.Warlords.get_player_rank(p), 3));
		// Map 402 picks WARLORD_FIELD_MIDDLE as the field name in the line.
		Assert.Equal(string.Format(Text(ErrorCodes.WARLORD_FINISH_RANK_PROMPT), Text(ErrorCodes.WARLORD_FIELD_MIDDLE), 3), LastChat);
		war(SubWarlords.S2C_KILL_BOSS, p => Records.RefID.set_refid(A.Warlords.get_monster_id(p), 1001));
		// Monster 1001's name comes from the config.
		Assert.Equal(string.Format(Text(ErrorCodes.WARLORD_KILL_BOSS), "黄巾力士"), LastChat);
		// Each kind fires once; the player rank and boss records raise none of these four.
		Assert.Equal(new[] { "OnWarlordOpenResponed", "OnWarlordRankResponed", "OnWarlordScoreChanged", "OnWarlordComboCountChanged" }, fired);
	}

	[Fact]
	public void RidingAloneAresTowerAndRoomEscapeProgress()
	{
		var fired = Fired("OnRidingAloneRank", "OnAresTowerRank", "OnAresTowerUpdate", "OnRoomEscapeRankEvent", "OnRoomEscapeLevelEvent");
		var riding = Part(SubActivity.RIDING_ALONE, A.get_riding_alone, Records.C2SActivity.RidingAlone.set_subid);
		riding(SubRidingAlone.QUERY_RESULT, p => Records.RidingRankInfo.set_name(Records.C2SActivity.RidingAlone.QueryRankInfoResult.add_rank_info(A.RidingAlone.get_query_result(p)), "赵云"));
		Assert.Equal("赵云", ad.GetRidingAloneRankList().Single().name);
		// The self result is kept per type, and type 1's rank 7 is read back.
		foreach (int type in new[] { 1, 4 })
			riding(SubRidingAlone.SELF_RESULT, p => { Records.C2SActivity.RidingAlone.SelfRankInfoResult.set_type(A.RidingAlone.get_self_result(p), type); Records.C2SActivity.RidingAlone.SelfRankInfoResult.set_rank(A.RidingAlone.get_self_result(p), 7); });
		Assert.Equal(7, ad.GetRidingAloneChallengeData(1).rank);
		// a difficulty opens once the one before is finished to its last level (10, 10, 15, 20)
		riding(SubRidingAlone.QUERY_UPDATE, p => Records.RidingAloneData.SchemaData.set_finish_level(A.RidingAlone.get_update_data(p), 10));
		Deliver(Proto.Msg.Id.ExtData, e =>
		{
			IntPtr d = Records.RidingAloneData.add_datas(ExtData.get_riding_alone_data(e));
			Records.RidingAloneData.SchemaData.set_schema_type(d, 1);
			Records.RidingAloneData.SchemaData.set_finish_level(d, 9);
		});
		Assert.True(ad.CanEnterDungeon(0) && ad.CanEnterDungeon(1));
		Assert.False(ad.CanEnterDungeon(2));

		var tower = Part(SubActivity.MARS_TOWER, A.get_mars_tower, Records.C2SActivity.MarsTower.set_subid);
		// The tower's records reuse SubRidingAlone values as their subids.
		tower(SubRidingAlone.QUERY_RESP, p => Records.MarsTowerInfo.set_finish_level(Records.MarsTowerRank.add_rank_info(A.MarsTower.get_query_resp(p)), 30));
		tower(SubRidingAlone.QUERY_SELF_RESP, p => Proto.Index.set_index(A.MarsTower.get_query_self_resp(p), 4));
		tower(SubRidingAlone.UPDATE, p => Records.MarsTowerData.set_use_time(A.MarsTower.get_update(p), 95));
		Assert.Equal(30, ad.GetAresTowerRankList().Single().finish_level);
		// The rank and the used time arrive in two records and end up in the one challenge entry.
		Assert.Equal((4, 95), (ad.GetAresTowerChanllengeData().rank, ad.GetAresTowerChanllengeData().use_time));

		// Before any record, level 1 is being fought.
		Assert.Equal(RELevelStatus.FIGHTING, ad.GetRoomEscapeLevelStatus(1));
		Act(SubActivity.ROOM_ESCAPE, A.get_room_escape, p =>
		{
			Records.C2SActivity.RoomEscape.set_subid(p, (int)SubRoomEscape.LEVEL_UPDATE);
			Records.RoomEscapeData.set_finish_level(A.RoomEscape.get_update(p), 3);
		});
		// With level 3 finished, level 3 is HOLD, level 4 FIGHTING and level 5 NOT_OPEN.
		Assert.Equal(new[] { RELevelStatus.HOLD, RELevelStatus.FIGHTING, RELevelStatus.NOT_OPEN }, new[] { 3, 4, 5 }.Select(ad.GetRoomEscapeLevelStatus));
		Act(SubActivity.ROOM_ESCAPE, A.get_room_escape, p =>
		{
			Records.C2SActivity.RoomEscape.set_subid(p, (int)SubRoomEscape.QUERY_RESULT);
			Records.MarsTowerInfo.set_use_time(Records.RoomEscapeRank.add_rank_info(A.RoomEscape.get_query_resp(p)), 60);
		});
		Assert.Equal(60, ad.roomEscapeRankData.rankList.Single().use_time);
		// (the login data also tells the tower and the escape screens)
		Assert.Equal(new[] { "OnRidingAloneRank", "OnAresTowerUpdate", "OnRoomEscapeLevelEvent", "OnAresTowerRank", "OnAresTowerUpdate",
			"OnAresTowerUpdate", "OnRoomEscapeLevelEvent", "OnRoomEscapeRankEvent" }, fired);
	}

	[Fact]
	public void GuildPrayFeteTreeAndDungeon()
	{
		var fired = Fired("OnGroupPrayEvent", "OnGroupPrayChangeDayEvent", "OnGroupTreeUpdate", "OnGroupTreeLevelUpdate", "OnGroupDungeonDataChanged");
		foreach (var type in new[] { A.GroupPray.Type.pray_data, A.GroupPray.Type.pray_date })
			Act(SubActivity.GROUP_PRAY, A.get_group_pray, p =>
			{
				Records.C2SActivity.GroupPray.set_type(p, type);
				Records.C2SActivity.GroupPray.PrayData.set_count(A.GroupPray.get_data(p), (int)type + 1);
			});
		Assert.Equal(3, me.Pray_Count);

		// fete: each action's age in whole hours, never below 0; the reset gives the next and current counts
		var history = new List<GroupFeteHistory>();
		Action<GroupFeteData, List<GroupFeteHistory>> onFete = (d, h) => history = h;
		ActivityData.OnReceivedGroupFeteData += onFete;
		Act(SubActivity.GROUP_FETE, A.get_group_fete, p =>
		{
			Records.C2SActivity.GroupFete.set_subid(p, (int)SubGroupFete.S2C_IKON_INFO);
			IntPtr ikon = A.GroupFete.get_ikon_info(p);
			Records.ActGroupFeteData.IkonInfo.set_level(ikon, 3);
			foreach (int age in new[] { 7300, -4000 })
				Records.ActGroupFeteData.HistoryInfo.set_timestamp(Records.ActGroupFeteData.HistoryAction.add_info(ActGroupFeteData.IkonInfo.get_history_act(ikon)), (int)Global.TimeTick - age);
		});
		ActivityData.OnReceivedGroupFeteData -= onFete;
		Assert.Equal(3, ad.mGroupFeteData.ikonLevel);
		Assert.Equal(new[] { 2, 0 }, history.Select(h => h.time));
		var counts = (0, 0);
		// OnReceivedResetData is a plain static field, so it is assigned and cleared rather than
		// added to.
		ActivityData.OnReceivedResetData = (next, current) => counts = (next, current);
		Act(SubActivity.GROUP_FETE, A.get_group_fete, p =>
		{
			Records.C2SActivity.GroupFete.set_subid(p, (int)SubGroupFete.S2C_RESET_COUNT);
			Records.GroupFeteData.set_gfd_next_fete_count(A.GroupFete.get_reset_count(p), 2);
			Records.GroupFeteData.set_gfd_fete_count(A.GroupFete.get_reset_count(p), 1);
		});
		ActivityData.OnReceivedResetData = null;
		Assert.Equal((2, 1), counts);

		Act(SubActivity.GROUP_TREE, A.get_group_tree, p =>
		{
			Records.C2SActivity.GroupTree.set_subid(p, (int)SubGroupTree.C2S_UPDATE_TREE_INFO);
			Records.C2SActivity.GroupTree.UpdateTreeInfo.set_next_water_time(A.GroupTree.get_update_tree_info(p), 4000000000);
			Records.C2SActivity.GroupTree.UpdateTreeInfo.set_tree_level(A.GroupTree.get_update_tree_info(p), 4);
		});
		// 4000000000 is past int's range and reads back unchanged as a uint. The exp was never
		// sent and is 0.
		Assert.Equal((4000000000u, 4, 0), (ad.group_tree_water_next_time, ad.group_tree_level, ad.group_tree_exp));

		// gather counts go to the slots of the config's items (7001-7003); others are dropped
		Act(SubActivity.GROUP_DUNGEON, A.get_group_dungeon, p =>
		{
			Records.C2SActivity.GroupDungeon.set_subid(p, (int)SubGroupDungeon.S2C_GATHE_INFO);
			IntPtr g = A.GroupDungeon.get_gathe_info(p);
			// Item 7002 fills the second of the three slots; 9999 has no slot and is dropped.
			foreach (int id in new[] { 7002, 9999 })
			{
				Records.C2SActivity.GroupDungeon.GatheInfo.add_gathe_id(g, id);
				Records.C2SActivity.GroupDungeon.GatheInfo.add_gathe_count(g, 5);
			}
		});
		Act(SubActivity.GROUP_DUNGEON, A.get_group_dungeon, p =>
		{
			Records.C2SActivity.GroupDungeon.set_subid(p, (int)SubGroupDungeon.S2C_KILL_COUNT);
			Proto.Index.set_index(A.GroupDungeon.get_kill_count(p), 8);
		});
		Assert.Equal(new[] { 0, 5, 0 }, ad.mGroupDungeonData);
		Assert.Equal(8, ad.mGroupDungeonMonsterCount);
		// Both dungeon records, gather and kill count, fire OnGroupDungeonDataChanged.
		Assert.Equal(new[] { "OnGroupPrayEvent", "OnGroupPrayChangeDayEvent", "OnGroupTreeUpdate", "OnGroupTreeLevelUpdate",
			"OnGroupDungeonDataChanged", "OnGroupDungeonDataChanged" }, fired);
	}

	[Fact]
	public void AwardFlagsComeFromTheLoginDataAndTheRepliesAndFollowTheirRules()
	{
		Deliver(Proto.Msg.Id.ExtData, e =>
		{
			Mask(ExtData.get_limit_time_levelup(e), 40);
			Mask(ExtData.get_level_fund(e), 1, 3);
			Mask(ExtData.get_month_card(e), 1);
			Mask(ExtData.get_online_gift_data(e), 1, 2);
			Mask(TLPayAmountData.get_tl_pay_amount_data(ExtData.get_tl_pay_amount_data(e)), 1);
			Mask(ExtData.get_act_sky_book(e), 7);
			Mask(ExtData.get_login_gift(e), 2);
		});
		// Bit 40 lies in the second word of its mask and reads as level gift 40.
		Assert.True(ad.IsLevelGiftAwarded(40) && ad.IsSkyBookValAward(3) && !ad.IsSkyBookValCanAward(3));
		// These setters mark sky book 4 and wing 2 locally, without any server reply.
		ad.SetSkyBookValAward(4);
		ad.SetWingValAward(2);
		Assert.True(ad.IsSkyBookValAward(4) && ad.IsWingValAward(2));

		// the hot activities' replies: the mask's bits are added, and the screens told
		var hot = new (SubActivity, Func<IntPtr, IntPtr>, Func<int, bool>, string)[]
		{
			(SubActivity.SOUL_LEVEL_UP, A.get_soul_level_up, ad.IsSoulLevelupAward, "OnEventSoulLevelupAward"),
			(SubActivity.FIGHT_VAL, A.get_fitht_val, ad.IsFightValAward, "OnEventFightValAward"),
			(SubActivity.NEW_LEVEL_UP, A.get_new_levelup, ad.IsLvUpAward, "OnEventTLLvUpAward"),
			(SubActivity.HORSE_FEEDBACK, A.get_horse_feedback, ad.IsHorseTrainAward, "OnEventHorseTrainAward"),
			(SubActivity.EQUIP_VAL, A.get_equipment_val, ad.IsEquipValAward, "OnEventEquipValAward"),
			(SubActivity.STAR_POINT, A.get_star_point, i => ad.IsStarPostValAward(i / 2), "OnEventStarPostValAward"),
			(SubActivity.WING_FEED_BACK, A.get_wing_feed_back, i => ad.IsWingValAward(i / 2), "OnEventWingValAward"),
		};
		// Each row sends bits 5 and then 3 as two replies. Both read as set afterwards, so the
		// second reply adds to the first, and 7, never sent, is not set. The star point and wing
		// rows halve the number before asking, so they ask for 2, 1 and 3.
		foreach (var (sub, part, isSet, name) in hot)
		{
			var fired = Fired(name);
			Act(sub, part, p => Mask(A.LimitTimeCommon.get_result(p), 5));
			Act(sub, part, p => Mask(A.LimitTimeCommon.get_result(p), 3));
			Assert.True(isSet(5) && isSet(3) && !isSet(7), name);
			Assert.Equal(2, fired.Count);
		}

		// level fund: bought, tiers at levels 10, 20, 30; tier i is bit i + 1
		Property((int)ClientBaseProperty.LEVEL_FUND_TYPE, 1);
		// At level 25, with bits 1 and 3 already set by the login data, an award is open; the
		// reply's bit 2 takes it and leaves none.
		Login(r => Records.LoginResult.set_level(r, 25));
		Assert.True(ad.HasLevelFundAward());
		Act(SubActivity.LEVEL_FUND, A.get_level_fund, p => Mask(A.LevelFund.get_result(p), 2));
		Assert.False(ad.HasLevelFundAward());
		Assert.True(ad.IsLevelFundAward(1));

		// month card: the day since buying (from 0) is bit day + 1, and day 30 is past the mask
		Login(r => Records.LoginResult.set_month_card_buy_day(r, XYTime.ServerTick));
		// Bought today is day 0, bit 1, which the login data set. 29 days back is day 29, bit 30,
		// which only the reply sets. 30 days back is day 30, bit 31, which reads as not awarded.
		Assert.True(ad.IsMonthCardAwarded());
		Login(r => Records.LoginResult.set_month_card_buy_day(r, XYTime.ServerTick - 29 * 86400));
		Assert.False(ad.IsMonthCardAwarded());
		Act(SubActivity.MONTHCARD_GIFT, A.get_monthcard_gift, p => Mask(A.MonthCard.get_flag_info(p), 30));
		Assert.True(ad.IsMonthCardAwarded());
		Login(r => Records.LoginResult.set_month_card_buy_day(r, XYTime.ServerTick - 30 * 86400));
		Assert.False(ad.IsMonthCardAwarded());

		// recharge rebates (tiers 100, 500; tier i is bit i + 1): not paid enough comes before received
		Login(r => Records.LoginResult.set_tl_accumulate_pay(r, 300));
		// Paid 300: the 100 tier has bit 1 from the login data and reads RECEIVED, and the 500
		// tier reads NOT_CHARGE_ENOUGH.
		Assert.Equal(ChargeAwardStatus.RECEIVED, ad.GetConsumeIngotAwardStatus(0, 100));
		Assert.Equal(ChargeAwardStatus.NOT_CHARGE_ENOUGH, ad.GetConsumeIngotAwardStatus(1, 500));
		Assert.False(ad.HasConsumeIngotAward());
		Assert.True(ad.HasConsumeIngot());
		Login(r => Records.LoginResult.set_tl_accumulate_pay(r, 50));
		// Paid 50, the same 100 tier reads NOT_CHARGE_ENOUGH despite its bit.
		Assert.Equal(ChargeAwardStatus.NOT_CHARGE_ENOUGH, ad.GetConsumeIngotAwardStatus(0, 100));
		// The reply's bit 2 marks the 500 tier as well.
		Act(SubActivity.TL_PAY_AMOUNT, A.get_tl_pay_amount, p => Mask(A.TLPayAmount.get_flag_info(p), 2));
		Assert.False(ad.HasConsumeIngot());
		Login(r => Records.LoginResult.set_tl_accumulate_pay_n1(r, 200));
		// Paid 200, an N1 award is open until the reply's bit 1 marks tier 0 as received.
		Assert.True(ad.HasRechargeAwardN1());
		Act(SubActivity.TL_PAY_AMOUNT_N1, A.get_tl_pay_amount_n1, p => Mask(A.TLPayAmountN1.get_flag_info(p), 1));
		Assert.Equal(ChargeAwardStatus.RECEIVED, ad.GetRechargeAwardStatusN1(0, 200));

		// online gifts (3 configured): the first unclaimed from 1, done past the last
		Assert.Equal(3, ad.GetOnlineGiftIndex());
		ad.SetOnlineGiftAwarded(3);
		Assert.True(ad.IsEndOnlineGift());

		// login gift (activity 43: March 1-7): its reply replaces the flags
		XYTime.ServerTick = (uint)new DateTimeOffset(new DateTime(2026, 3, 3, 12, 0, 0, DateTimeKind.Local)).ToUnixTimeSeconds();
		// Before the reply, day 2 reads RECEIVED from the login data's bit 2.
		Assert.Equal(LTAwardStatus.RECEIVED, ad.GetLoginGiftStatus(2));
		Act(SubActivity.LOGIN_GIFT, A.get_login_gift, p => Mask(A.LimitTimeCommon.get_result(p), 1));
		// The reply's bit 1 replaces the earlier bits. Day 1 reads RECEIVED, day 2 is now
		// TIME_OUT, and day 3, the current day, reads CAN_RECEIVE.
		Assert.Equal(new[] { LTAwardStatus.NOT_OPEN, LTAwardStatus.RECEIVED, LTAwardStatus.TIME_OUT, LTAwardStatus.CAN_RECEIVE, LTAwardStatus.NOT_OPEN },
			new[] { 0, 1, 2, 3, 4 }.Select(ad.GetLoginGiftStatus));
		Assert.Equal(3, ad.GetLoginGiftCurDay());
	}

	[Fact]
	public void LuckyWheelMazeQuestionFreeTreasureAndTheSmallerOnes()
	{
		var fired = Fired("OnEventLuckyWheelAwardIndex", "OnEventLuckyWheelData", "OnMazeFindGemChangeEvent", "OnQuestionRequest", "OnQuestionDayChange",
			"OnFreeTreasureUpdateData", "OnFreeTreasureRankInfo", "OnSlideBottleEvent", "OnStartBorrowArrowEvent");
		// lucky wheel: the award index whatever the subid
		Act(SubActivity.LUCKY_WHEEL, A.get_lucky_wheel, p => { A.LuckyWheel.set_subid(p, 9); Records.C2SActivity.LuckyWheel.set_award_index(p, 4); });
		Act(SubActivity.LUCKY_WHEEL, A.get_lucky_wheel, p =>
		{
			A.LuckyWheel.set_subid(p, (int)SubLuckyWheel.RANK_DATA);
			Records.C2SActivity.LuckyWheel.RankData.set_score(A.LuckyWheel.get_rank_data(p), 70);
			Records.LuckyWheelRankInfo.set_name(Records.LuckyWheelRankList.add_rank_info(A.LuckyWheel.RankData.get_rank_list(A.LuckyWheel.get_rank_data(p))), "孙权");
		});
		Assert.Equal((4, 70, "孙权"), (ad.LuckyWheelAwardIndex, ad.LuckyWheelScore, ad.LuckyWheelListData.Single().Name));

		// maze: 14 cells round; the event gets the position before the step
		var steps = new List<(int, int)>();
		ActivityData.MazeFindGemDelegate onMaze = (from, step) => steps.Add((from, step));
		ActivityData.OnMazeFindGemEvent += onMaze;
		// From cell 12, 5 steps land on (12 + 5) mod 14 = 3, and the pay-reward count becomes 2.
		me.MazePosIndex = 12;
		Act(SubActivity.MAZE_FIND_GEM, A.get_mazefindgem, p => { Records.C2SActivity.MazeFindGem.Info.set_step(A.MazeFindGem.get_info(p), 5); Records.C2SActivity.MazeFindGem.Info.set_payreward_count(A.MazeFindGem.get_info(p), 2); });
		// This second, empty info raises no maze event.
		Act(SubActivity.MAZE_FIND_GEM, A.get_mazefindgem, p => A.MazeFindGem.get_info(p));
		ActivityData.OnMazeFindGemEvent -= onMaze;
		Assert.Equal(new[] { (12, 5) }, steps);
		Assert.Equal((3, 2), (me.MazePosIndex, me.MazePayRewardCount));

		// question: a skipped question counts as right, no answer as wrong; without a listener the answer is reset
		var question = Part(SubActivity.QUESTION, A.get_question, Records.C2SActivity.Question.set_subid);
		// The first query reply carries no index; the second sets the current question to 7.
		question(SubActivity.QUESTION_REQ_RESP, p => A.Question.get_question_resp(p));
		question(SubActivity.QUESTION_REQ_RESP, p => Proto.Index.set_index(A.Question.get_question_resp(p), 7));
		Action<int> answer = right => question(SubActivity.QUESTION_ANSWER_RESP, p =>
		{
			Records.C2SActivity.Question.Answer.set_answer_index(A.Question.get_begin_question_resp(p), right);
			Records.C2SActivity.Question.Answer.set_total_money(A.Question.get_begin_question_resp(p), 100);
		});
		me.QuestionAnswerId = 2;
		// Answer 2 matches the right index 2. That gives a streak of 1, one right answer and a
		// money total of 100, and with no listener the chosen answer is reset to INIT_ANSWER_IDX.
		answer(2);
		Assert.Equal((7, 1, 1, 100, (int)QuestionMsgConst.INIT_ANSWER_IDX), (me.QuestionCurRefid, me.QuestionContiuneCount, me.QuestionRightCount, me.QuestionCumMoney, me.QuestionAnswerId));
		// The reset answer does not match 1, so the streak drops to 0 while the right count stays
		// 1. Two questions have now been answered.
		answer(1);
		Assert.Equal((0, 1, 2), (me.QuestionContiuneCount, me.QuestionRightCount, me.QuestionCurCount));
		bool? ok = null;
		Action<int, int, bool> onAnswer = (refid, right, yes) => ok = yes;
		ActivityData.OnQuestionAnswerResult += onAnswer;
		// A skipped question counts as right, raising the right count to 2. With a listener
		// attached, the chosen answer is left as it was.
		me.QuestionAnswerId = MiscQuestionProxy.missAnswerType;
		answer(0);
		ActivityData.OnQuestionAnswerResult -= onAnswer;
		Assert.Equal((true, 2, MiscQuestionProxy.missAnswerType), (ok, me.QuestionRightCount, me.QuestionAnswerId));
		// Only the true day change clears the counts.
		foreach (bool newDay in new[] { false, true })
			question(SubActivity.QUESTION_DAY_CHANGE_RESP, p => Proto.Boolean.set_value(A.Question.get_day_change_resp(p), newDay));
		Assert.Equal((0, 0), (me.QuestionRightCount, me.QuestionCurCount));

		Act(SubActivity.FREE_TREASURE, A.get_free_treasure, p => { Records.C2SActivity.FreeTreasure.set_subid(p, (int)SubFreeTreasure.S2C_UPDATE); Records.C2SActivity.FreeTreasure.UpdateData.set_glod_box_count(A.FreeTreasure.get_update(p), 3); });
		// The free treasure data is a static field, not part of the instance.
		Assert.Equal(3, ActivityData.freeTreasureData.updateData.gold_box_count);
		Act(SubActivity.FREE_TREASURE, A.get_free_treasure, p => { Records.C2SActivity.FreeTreasure.set_subid(p, (int)SubFreeTreasure.S2C_LOAD_RANK); Records.C2SActivity.FreeTreasure.RankInfo.set_box_count(Records.C2SActivity.FreeTreasure.RankList.add_info(A.FreeTreasure.get_load_rank_list(p)), 8); });
		Assert.Equal(8, ActivityData.freeTreasureData.rankList.Single().box_count);

		// the slide bottle's subid is its part's; the borrowed arrows' start; the purchase tiers
		Act(SubActivity.SLIDE_BOTTLE, A.get_palace_treasure, p => Records.C2SActivity.PalaceTreasure.set_subid(p, (int)SubTreasure.S2C_DRAW_AWARD));
		Act(SubActivity.BORROW_ARROW, A.get_boat_arrow, p => A.BoatArrow.set_subid(p, (int)SubActivity.NEW_ARROWS_REQ_RESP));
		// Nothing can be bought before a purchase record arrives, and a record with only an index
		// set changes nothing.
		Assert.False(ad.TLPurchaseCanPurchase());
		Act(SubActivity.TL_PURCHASE, A.get_tl_purchase, p => { Records.C2SActivity.TLPurchase.set_subid(p, (int)SubTLPurchase.S2C_TL_PURCHASE); Records.Purchase.set_index(A.TLPurchase.get_data(p), 1); });
		Assert.False(ad.TLPurchaseCanPurchase());
		Act(SubActivity.TL_PURCHASE, A.get_tl_purchase, p => { Records.C2SActivity.TLPurchase.set_subid(p, (int)SubTLPurchase.S2C_TL_PURCHASE); Records.Purchase.set_count(A.TLPurchase.get_data(p), 1); });
		// A record with count 1 makes a purchase possible.
		Assert.True(ad.TLPurchaseCanPurchase());
		Act(SubActivity.MONTHCARD_PRE, A.get_monthcard_presented, p => Records.C2SActivity.MonthCardPresented.set_player_name(p, "大乔"));
		// The gift reply's receiver name is written into the failure line.
		Assert.Equal("为大乔赠送月卡失败", LastChat);
		Assert.Equal(new[] { "OnEventLuckyWheelAwardIndex", "OnEventLuckyWheelData", "OnMazeFindGemChangeEvent", "OnQuestionRequest", "OnQuestionDayChange",
			"OnFreeTreasureUpdateData", "OnFreeTreasureRankInfo", "OnSlideBottleEvent", "OnStartBorrowArrowEvent" }, fired);
	}

	[Fact]
	public void RequestsReachTheServerAndItsScenarioReachesActivityData()
	{
		// The scenario answers each C2SActivity with level fund bits and a qualifying score of 12,
		// so one request fills both.
		Serve("ExtData { level_fund { value: 2 } }\nC2SActivity { subid: 68 beheaded_captureflag { subid: 3 my_qualifying_score { score: 12 } } }\n");
		ad.BCReqEnter();
		// The reply arrives asynchronously, so frames run until the score shows.
		TickUntil(() => ad.beheadedCamptureData.myscore == 12);
		Assert.Equal(12, ad.beheadedCamptureData.myscore);
		// level_fund value 2 is bit 1 of the mask's first word.
		Assert.True(ad.IsLevelFundAward(1));

		// All requests are sent first and checked afterwards, each against the fragment listed for
		// it below in call order.
		ad.BCReqQualifyingRank();
		ad.BCReqOccupationTotal();
		ad.BCReqSelfOccupation();
		ad.BCReqWeekRank();
		ad.ReqConsumeIngotAward(1);
		ad.ReqRechargeAwardN1(0, 2);
		ad.ReqBuyLevelFund(2);
		ad.ReqLevelFundAward();
		ad.RequestLuckyWheelInfo();
		ad.RequestLuckyWheelAwardIndex();
		ad.RequestLuckyWheelAward();
		ad.ReqMonthCardAward();
		ad.MonthCardPresented(77);
		ad.ReqOnlineGiftAward(3);
		ad.RcvTLLoginGift();
		ad.ReqRefreshSelectCar();
		ad.ReqStartEscort();
		ad.ReqRefreshEoragePlayer();
		ad.ReqAppendEoragePlayer();
		ad.ReqImmediatelyComplete();
		ad.ReqQueryPlayer(5);
		// With no carts listed, the append goes out with sn 0.
		string[] sent =
		{
			"subid: 68 beheaded_captureflag { subid: 2 enter_req { } }", "subid: 68 beheaded_captureflag { subid: 6 qualifying_rank_req { } }",
			"beheaded_captureflag { subid: 8 occupation_req { } }", "beheaded_captureflag { subid: 10 self_occupation_req { } }",
			"beheaded_captureflag { subid: 12 week_req { } }", "subid: 35 tl_pay_amount { index: 1 }", "subid: 54 tl_pay_amount_n1 { index: 0 choice: 2 }",
			"subid: 45 level_fund { buy: 2 }", "subid: 45 level_fund { award { } }", "subid: 59 lucky_wheel { subid: 2 }", "subid: 59 lucky_wheel { subid: 3 }",
			"subid: 59 lucky_wheel { subid: 4 }", "subid: 44 monthcard_gift { }", "subid: 58 monthcard_presented { target_sn: 77 }",
			"subid: 34 online_gift { index: 3 }", "subid: 43 login_gift { }", "subid: 25 provender { subid: 2 choose_req { } }",
			"provender { subid: 3 escort_req { } }", "provender { subid: 4 refresh_req { } }", "provender { subid: 5 append_req { sn: 0 count: 1 } }",
			"provender { subid: 6 immediately_req { } }", "provender { subid: 8 query_player { index: 5 } }",
		};
		foreach (string s in sent)
			AssertPrinted(s);
	}

	// A cart of the escort lists: player sn, cart id, seconds left, start time.
	static string Cart(int sn, int id, int cd, int begin)
	{
		// One info entry in the server's text format, ending in a space so entries can be joined.
		return "info { player_sn: " + sn + " provender_id: " + id + " cd_time: " + cd + " escort_time: " + begin + " } ";
	}

	[Fact]
	public void EscortRepliesReachTheirHandlersAndTheInterceptionNamesTheChosenCart()
	{
		var fired = Fired("OnEventRefreshSelectCar", "OnEventRefreshPlayer", "OnEventAddPlayer", "OnEventInterceptMsg",
			"OnEventProvenderComplete", "OnEventRemoveProvender", "OnEventQueryPlayer");
		Func<string, string> reply = part => "C2SActivity { subid: 25 provender { " + part + " } }";
		// Counting the events before typing, then ticking until the count grows, makes each reply
		// wait for its own handler.
		Action<string> answer = part => { int n = fired.Count; TypeToServer(reply(part)); TickUntil(() => fired.Count > n); };
		// the escort screen (not in the build) lays the lanes and takes the new carts into its list
		Func<IEnumerable<int>> carts = () => { ad.GetAddEnumerator().Count(); return ad.GetEnumerator().Select(p => p.player_sn).OrderBy(sn => sn); };
		Login(r => { Records.LoginResult.set_player_sn(r, 7); Records.LoginResult.set_level(r, 2); });
		Serve("");
		ad.ReqRefreshSelectCar();
		// The reply is typed only once the request has reached the server.
		TickUntil(() => Printed.Contains("choose_req"));
		answer("subid: 9 choose_resp { index: 65282 }");
		// The choice reply moves the phase to ONLY_SELECT_HORSE with cart index 1.
		Assert.Equal((ActivityData.ONLY_SELECT_HORSE, 1), (ad.EscortPhase, ad.ProvIndex));
		ad.InitProvYZ();
		ad.ReqStartEscort();
		answer("subid: 10 escort_resp { " + Cart(7, 2, 900, 1000) + Cart(20, 1, 300, 1100) + "}");
		// The escort reply lists the player's own cart 7 and cart 20.
		Assert.Equal(new[] { 7, 20 }, carts());
		// Cart 7's id 2 and start time 1000 become the player's own cart.
		Assert.Equal((2, 1000), (ad.GetMyProvInfo().provender_id, ad.GetMyProvInfo().begin_time));
		ad.ReqRefreshEoragePlayer();
		// The refresh replaces the other carts, 20 by 21, and keeps the player's own.
		answer("subid: 11 refresh_resp { " + Cart(21, 1, 500, 1200) + "}");
		Assert.Equal(new[] { 7, 21 }, carts());
		// the append names the cart with the longest way left, here the player's own
		ad.ReqAppendEoragePlayer();
		// Cart 7 has 900 s left against cart 21's 500, so the append names sn 7.
		AssertPrinted("provender { subid: 5 append_req { sn: 7 count: 1 } }");
		answer("subid: 12 append_resp { " + Cart(22, 1, 100, 1300) + "}");
		Assert.Equal(new[] { 7, 21, 22 }, carts());

		answer("subid: 13 intercept_info { name: \"张飞\" level: 3 is_inter: false }");
		// is_inter false gives the failure text with the interceptor's name.
		Assert.Equal(string.Format(Text(ErrorCodes.PROVENDER_INTERCEPT_FAILURE), "张飞"), ad.GetInterceptMsgEnumerator().Single());
		answer("subid: 14 complete { prov_id: 2 inter_count: 1 }");
		// Completion writes a chat line with the cart's name and two amounts, returns the phase to
		// NO_SELECT_HORSE and drops the player's own cart.
		Assert.Equal(string.Format(Text(ErrorCodes.PROVENDER_ESCORT_COMPLETE_NOTE), "精良粮车", 720, 1440), LastChat);
		Assert.Equal(ActivityData.NO_SELECT_HORSE, ad.EscortPhase);
		Assert.Null(ad.GetMyProvInfo());
		// an expired cart goes, and another is asked for
		answer("subid: 15 overdue { index: 22 }");
		// Cart 22 expired and cart 7 went with the completion, leaving 21.
		Assert.Equal(new[] { 21 }, carts());
		Assert.Equal(Text(ErrorCodes.PROVENDER_OVERDUE), Prompt());
		// The second append_req is the one sent after the expiry.
		TickUntil(() => Regex.Matches(Printed, "append_req").Count == 2);

		// the player picks cart 21 on the road, asks about it and intercepts it
		ad.escortSelectedSn = 21;
		ad.ReqQuerySelectPlayer();
		answer("subid: 16 query_resp { type: Exist info { player_sn: 21 player_name: \"赵云\" prov_intercept: 1 } }");
		// The query for the picked cart fills QueryProvInfo from the reply.
		Assert.Equal(("赵云", 1), (ad.QueryProvInfo.player_name, ad.QueryProvInfo.intercept_count));
		ad.ReqHeadOffPlayer();
		// The interception takes cart 21's start time, 1200, from the refresh reply.
		AssertPrinted("provender { subid: 7 intercept_req { sn: 21 begin_time: 1200 } }");
		// RefreshPlayer appears twice, once for the escort reply and once for the refresh.
		Assert.Equal(new[] { "OnEventRefreshSelectCar", "OnEventRefreshPlayer", "OnEventRefreshPlayer", "OnEventAddPlayer", "OnEventInterceptMsg",
			"OnEventProvenderComplete", "OnEventRemoveProvender", "OnEventQueryPlayer" }, fired);
	}
}

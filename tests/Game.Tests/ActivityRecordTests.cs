using System;
using System.Runtime.InteropServices;
using Xunit;
using static Proto;
using A = Proto.C2SActivity;

// The activity records: each family built through the bindings, sent as bytes, read back.
public class ActivityRecordTests
{
	static IntPtr RoundTrip(IntPtr msg)
	{
		return ProtoTests.RoundTrip(msg, A.Create, A.Serialize, A.Parse);
	}

	[Fact]
	public void SubidGoesWithTheFieldOfTheSameNumberBothWays()
	{
		// From the server: subid 9 and world_boss (field 9), itself subid 3 and myscore (field 3).
		byte[] wire = { 0x08, 9, 0x4A, 6, 0x08, 3, 0x1A, 2, 0x08, 120 };
		IntPtr buf = Marshal.AllocHGlobal(64), msg = A.Create();
		Marshal.Copy(wire, 0, buf, wire.Length);
		Assert.Equal(1, A.Parse(msg, buf, wire.Length));
		Assert.Equal(9, A.get_subid(msg));
		IntPtr boss = A.get_world_boss(msg);
		Assert.Equal(3, A.WorldBoss.get_subid(boss));
		Assert.True(A.WorldBoss.MyScore.has_score(A.WorldBoss.get_myscore(boss)));
		Assert.Equal(120, A.WorldBoss.MyScore.get_score(A.WorldBoss.get_myscore(boss)));

		// To the server: subid 68 and beheaded_captureflag (field 68), itself subid 2 and enter_req.
		A.Clear(msg);
		A.set_subid(msg, 68);
		IntPtr flag = A.get_beheaded_captureflag(msg);
		A.BeheadedCaptureFlag.set_subid(flag, 2);
		A.BeheadedCaptureFlag.get_enter_req(flag);
		byte[] sent = new byte[A.Serialize(msg, buf, 64)];
		Marshal.Copy(buf, sent, 0, sent.Length);
		Assert.Equal(new byte[] { 0x08, 68, 0xA2, 0x04, 4, 0x08, 2, 0x12, 0 }, sent);
		Marshal.FreeHGlobal(buf);
		A.Free(msg);
	}

	[Fact]
	public void RankListsReadBack()
	{
		IntPtr msg = A.Create();
		IntPtr champ = A.ImperialContest.Summary.get_week_champion(A.ImperialContest.get_summary_resp(A.get_imperial_contest(msg)));
		ImperialContestInfo.set_player_name(champ, "吕布");
		ImperialContestInfo.set_medal(champ, 3);
		IntPtr top = A.OfflineArenaMsg.get_top_rank(A.get_offline_arena(msg));
		A.OfflineArenaMsg.Details.set_rank(top, 7);
		OfflineArena.RankInfo.set_fight_value(A.OfflineArenaMsg.Details.add_rank_list(top), 9000);
		OfflineArena.FightRecord.set_win(A.OfflineArenaMsg.Details.add_records(top), true);
		IntPtr riding = A.RidingAlone.get_query_result(A.get_riding_alone(msg));
		A.RidingAlone.QueryRankInfoResult.set_type(riding, 2);
		RidingRankInfo.set_name(A.RidingAlone.QueryRankInfoResult.add_rank_info(riding), "赵云");
		MarsTowerInfo.set_use_time(RoomEscapeRank.add_rank_info(A.RoomEscape.get_query_resp(A.get_room_escape(msg))), 95);

		IntPtr back = RoundTrip(msg);
		IntPtr summary = A.ImperialContest.get_summary_resp(A.get_imperial_contest(back));
		Assert.False(A.ImperialContest.Summary.has_day_champion(summary));
		champ = A.ImperialContest.Summary.get_week_champion(summary);
		Assert.Equal("吕布", ImperialContestInfo.get_player_name(champ));
		Assert.True(ImperialContestInfo.has_medal(champ));
		Assert.False(ImperialContestInfo.has_score(champ));
		Assert.Equal(3, ImperialContestInfo.get_medal(champ));
		top = A.OfflineArenaMsg.get_top_rank(A.get_offline_arena(back));
		Assert.Equal(7, A.OfflineArenaMsg.Details.get_rank(top));
		Assert.Equal(9000, OfflineArena.RankInfo.get_fight_value(A.OfflineArenaMsg.Details.get_rank_list(top, 0)));
		Assert.True(OfflineArena.FightRecord.get_win(A.OfflineArenaMsg.Details.get_records(top, 0)));
		Assert.False(OfflineArena.FightRecord.get_active(A.OfflineArenaMsg.Details.get_records(top, 0)));
		riding = A.RidingAlone.get_query_result(A.get_riding_alone(back));
		Assert.Equal(2, A.RidingAlone.QueryRankInfoResult.get_type(riding));
		Assert.Equal("赵云", RidingRankInfo.get_name(A.RidingAlone.QueryRankInfoResult.get_rank_info(riding, 0)));
		IntPtr rooms = A.RoomEscape.get_query_resp(A.get_room_escape(back));
		Assert.Equal(1, RoomEscapeRank.rank_info_size(rooms));
		Assert.Equal(95, MarsTowerInfo.get_use_time(RoomEscapeRank.get_rank_info(rooms, 0)));
		A.Free(msg);
		A.Free(back);
	}

	[Fact]
	public void GuildRecordsReadBack()
	{
		IntPtr msg = A.Create();
		IntPtr terrs = A.GroupTerritory.get_terrs_info_resp(A.get_group_territory(msg));
		A.GroupTerritory.TerritoryInfo.set_group_leader(A.GroupTerritory.TerritoryInfoList.add_info(terrs), "曹操");
		A.GroupTerritory.TerritoryInfoList.set_first_player_name(terrs, "许褚");
		IntPtr ikon = A.GroupFete.get_ikon_info(A.get_group_fete(msg));
		ActGroupFeteData.IkonInfo.set_level(ikon, 4);
		ActGroupFeteData.HistoryInfo.set_timestamp(ActGroupFeteData.HistoryAction.add_info(ActGroupFeteData.IkonInfo.get_history_act(ikon)), 1700000000);
		A.GroupPray.set_type(A.get_group_pray(msg), A.GroupPray.Type.pray_date);
		A.GroupTree.UpdateTreeInfo.set_next_water_time(A.GroupTree.get_update_tree_info(A.get_group_tree(msg)), 4000000000u);
		IntPtr gathe = A.GroupDungeon.get_gathe_info(A.get_group_dungeon(msg));
		A.GroupDungeon.GatheInfo.add_gathe_id(gathe, 501);
		A.GroupDungeon.GatheInfo.add_gathe_count(gathe, 6);

		IntPtr back = RoundTrip(msg);
		terrs = A.GroupTerritory.get_terrs_info_resp(A.get_group_territory(back));
		Assert.Equal("曹操", A.GroupTerritory.TerritoryInfo.get_group_leader(A.GroupTerritory.TerritoryInfoList.get_info(terrs, 0)));
		Assert.True(A.GroupTerritory.TerritoryInfoList.has_first_player_name(terrs));
		Assert.False(A.GroupTerritory.TerritoryInfoList.has_first_group_name(terrs));
		Assert.Equal("许褚", A.GroupTerritory.TerritoryInfoList.get_first_player_name(terrs));
		ikon = A.GroupFete.get_ikon_info(A.get_group_fete(back));
		Assert.Equal(4, ActGroupFeteData.IkonInfo.get_level(ikon));
		Assert.Equal(1700000000, ActGroupFeteData.HistoryInfo.get_timestamp(ActGroupFeteData.HistoryAction.get_info(ActGroupFeteData.IkonInfo.get_history_act(ikon), 0)));
		Assert.Equal(A.GroupPray.Type.pray_date, A.GroupPray.get_type(A.get_group_pray(back)));
		IntPtr tree = A.GroupTree.get_update_tree_info(A.get_group_tree(back));
		Assert.True(A.GroupTree.UpdateTreeInfo.has_next_water_time(tree));
		Assert.False(A.GroupTree.UpdateTreeInfo.has_tree_exp(tree));
		Assert.Equal(4000000000u, A.GroupTree.UpdateTreeInfo.get_next_water_time(tree));
		gathe = A.GroupDungeon.get_gathe_info(A.get_group_dungeon(back));
		Assert.Equal(1, A.GroupDungeon.GatheInfo.gathe_id_size(gathe));
		Assert.Equal(501, A.GroupDungeon.GatheInfo.get_gathe_id(gathe, 0));
		Assert.Equal(6, A.GroupDungeon.GatheInfo.get_gathe_count(gathe, 0));
		A.Free(msg);
		A.Free(back);
	}

	[Fact]
	public void BattleRecordsReadBack()
	{
		IntPtr msg = A.Create();
		IntPtr open = A.Warlords.get_open_act_resp(A.get_warlords(msg));
		A.Warlords.CampTotalScore.set_zhuhoujun(A.Warlords.BattleInfo.get_score(open), 300);
		Proto.IntArray.add_value(A.Warlords.BattleInfo.get_player_count(open), 12);
		A.WorldBoss.PlayerAward.set_type(A.WorldBoss.get_player_award(A.get_world_boss(msg)), A.WorldBoss.PlayerAward.AwardType.KillLeader);
		A.KingDefence.Info.set_king_hp(A.KingDefence.get_info(A.get_king_defence(msg)), 0);
		IntPtr match = A.get_online_arena_match_result(msg);
		A.MatchResult.set_success(match, true);
		A.MatchResult.set_name(match, "马超");
		OnlineArena.set_draw_count(A.get_online_arena_update(msg), 2);

		IntPtr back = RoundTrip(msg);
		open = A.Warlords.get_open_act_resp(A.get_warlords(back));
		Assert.Equal(300, A.Warlords.CampTotalScore.get_zhuhoujun(A.Warlords.BattleInfo.get_score(open)));
		Assert.Equal(12, Proto.IntArray.get_value(A.Warlords.BattleInfo.get_player_count(open), 0));
		Assert.Equal(A.WorldBoss.PlayerAward.AwardType.KillLeader, A.WorldBoss.PlayerAward.get_type(A.WorldBoss.get_player_award(A.get_world_boss(back))));
		IntPtr king = A.KingDefence.get_info(A.get_king_defence(back));
		Assert.True(A.KingDefence.Info.has_king_hp(king));
		Assert.False(A.KingDefence.Info.has_wave_count(king));
		match = A.get_online_arena_match_result(back);
		Assert.True(A.MatchResult.get_success(match));
		Assert.Equal("马超", A.MatchResult.get_name(match));
		IntPtr arena = A.get_online_arena_update(back);
		Assert.True(OnlineArena.has_draw_count(arena));
		Assert.False(OnlineArena.has_win_count(arena));
		A.Free(msg);
		A.Free(back);
	}

	[Fact]
	public void SmallActivitiesReadBack()
	{
		IntPtr msg = A.Create();
		A.Question.Answer.set_answer_index(A.Question.get_begin_question_resp(A.get_question(msg)), 3);
		IntPtr wheel = A.get_lucky_wheel(msg);
		A.LuckyWheel.set_award_index(wheel, 0);
		LuckyWheelRankInfo.set_score(LuckyWheelRankList.add_rank_info(A.LuckyWheel.RankData.get_rank_list(A.LuckyWheel.get_rank_data(wheel))), 880);
		A.FreeTreasure.UpdateData.set_glod_box_count(A.FreeTreasure.get_update(A.get_free_treasure(msg)), 5);
		Purchase.set_count(A.TLPurchase.get_data(A.get_tl_purchase(msg)), 1);
		Proto.IntArray.add_value(A.LimitTimeCommon.get_result(A.get_login_gift(msg)), 6);

		IntPtr back = RoundTrip(msg);
		Assert.Equal(3, A.Question.Answer.get_answer_index(A.Question.get_begin_question_resp(A.get_question(back))));
		wheel = A.get_lucky_wheel(back);
		Assert.True(A.LuckyWheel.has_award_index(wheel));
		Assert.Equal(880, LuckyWheelRankInfo.get_score(LuckyWheelRankList.get_rank_info(A.LuckyWheel.RankData.get_rank_list(A.LuckyWheel.get_rank_data(wheel)), 0)));
		Assert.Equal(5, A.FreeTreasure.UpdateData.get_glod_box_count(A.FreeTreasure.get_update(A.get_free_treasure(back))));
		Assert.Equal(1, Purchase.get_count(A.TLPurchase.get_data(A.get_tl_purchase(back))));
		Assert.Equal(6, Proto.IntArray.get_value(A.LimitTimeCommon.get_result(A.get_login_gift(back)), 0));
		A.Free(msg);
		A.Free(back);
	}

	[Fact]
	public void LoginActivityDataReadsBack()
	{
		IntPtr ext = ExtData.Create();
		Proto.IntArray.add_value(ExtData.get_month_card(ext), 5);
		Proto.IntArray.add_value(TLPayAmountData.get_tl_pay_amount_data(ExtData.get_tl_pay_amount_n1_data(ext)), -1);
		RidingAloneData.SchemaData.set_schema_type(RidingAloneData.add_datas(ExtData.get_riding_alone_data(ext)), 3);

		IntPtr back = ProtoTests.RoundTrip(ext, ExtData.Create, ExtData.Serialize, ExtData.Parse);
		Assert.False(ExtData.has_group_territory(back));
		Assert.Equal(5, Proto.IntArray.get_value(ExtData.get_month_card(back), 0));
		Assert.Equal(-1, Proto.IntArray.get_value(TLPayAmountData.get_tl_pay_amount_data(ExtData.get_tl_pay_amount_n1_data(back)), 0));
		Assert.Equal(3, RidingAloneData.SchemaData.get_schema_type(RidingAloneData.get_datas(ExtData.get_riding_alone_data(back), 0)));
		GroupTerritoryData.set_got_award_flag(ExtData.get_group_territory(back), true);
		Assert.True(ExtData.has_group_territory(back));
		ExtData.Free(ext);
		ExtData.Free(back);
	}
}

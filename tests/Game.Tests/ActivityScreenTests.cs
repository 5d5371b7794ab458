/*
 * Drives the activity screens through their prefabs and handlers. Each test feeds server records
 * in with Act, Deliver or Login, opens a window with Resources.Load and Object.Instantiate or the
 * screen's own opener, and advances frames with Engine.Run or Engine.Tick. It clicks with
 * SendMessage and then checks labels, textures and active flags. What the game wrote back is read
 * by Sent, which drains and parses every frame waiting on the loopback stream, so each check sees
 * only what was sent since the previous call. Parsed records stay in records until Dispose frees
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using GameDefine;
using UnityEngine;
using Xunit;
using static Proto;
using A = Proto.C2SActivity;
using Object = UnityEngine.Object;

// The activity screens, each from its entry, with ActivityData filled by the server's records handed
// to the registered handler; what the screens send is read off a loopback server.
public class ActivityScreenTests : LoopbackTest
{
	/// <summary>
	/// Holds every record Sent has parsed. The tuples Sent returns point into these, so they are
	/// freed only in Dispose, after every assertion has read them.
	/// </summary>
	readonly List<IntPtr> records = new List<IntPtr>();
	readonly ActivityData ad;

	/// <summary>
	/// Config is loaded first. ActivityData is cleared before Instance is read, so ad is the
	/// instance this test's records fill. The login answer, with 2 battlefield entries used, is set
	/// before the connection is made.
	/// </summary>
	public ActivityScreenTests()
	{
		Global.LoadConfig();
		XYCoroutineEngine.Load();
		ActivityData.Clear();
		ad = ActivityData.Instance;
		Login(r => Player(r, 2));
		Connect();
	}

	// The login answer: 赵云 (number 8, level 50, fight value 1234, occupation 1), so often on the battlefield today, on map.
	static void Player(IntPtr login, int battlefieldEntries, int map = 0)
	{
		Records.LoginResult.set_name(login, "赵云");
		Records.LoginResult.set_player_sn(login, 8);
		Records.LoginResult.set_level(login, 50);
		Records.LoginResult.set_fight_value(login, 1234);
		Records.LoginResult.set_occupation(login, 1);
		Records.LoginResult.set_map(login, map);
		// A single act_enter count for activity 5, the battlefield, holding the entries already
		// used today; the battlefield's free-count label and its search check both depend on it.
		IntPtr entries = Records.LoginResult.add_act_enter(login);
		Records.LoginResult.EnterCount.set_id(entries, 5);
		Records.LoginResult.EnterCount.set_count(entries, battlefieldEntries);
	}

	public override void Dispose()
	{
		// Frees the parsed records before the base teardown runs.
		records.ForEach(Proto.Msg.Free);
		base.Dispose();
	}

	// The records the game sent since the last call, parsed.
	List<(Proto.Msg.Id id, IntPtr r)> Sent()
	{
		// Gives the game's writes time to reach the socket. DataAvailable only sees bytes already
		// received, so anything arriving later is left for the next call.
		Thread.Sleep(100);
		var sent = new List<(Proto.Msg.Id, IntPtr)>();
		while (stream.DataAvailable)
		{
			var f = Frame();
			// Each frame becomes a new record of its own id, filled from the frame's payload.
			IntPtr r = Proto.Msg.Create(f.id);
			Proto.Msg.Parse(r, f.payload, f.payload.Length);
			records.Add(r);
			sent.Add((f.id, r));
		}
		return sent;
	}

	// The subids of the C2SActivity records sent since the last call.
	int[] SentSubids()
	{
		// Everything waiting is drained, so records other than C2SActivity are dropped from the
		// answer rather than left for the next call.
		return Sent().Where(m => m.id == Proto.Msg.Id.C2SActivity).Select(m => A.get_subid(m.r)).ToArray();
	}

	/// <summary>
	/// Expected strings are looked up from the loaded texts, so the checks do not depend on their
	/// wording.
	/// </summary>
	static string Text(int code) { return ErrorCodes.GetText(code); }

	[Fact]
	public void BattlefieldMatchStopsTheReelOnTheOpponentAndShowsBothScores()
	{
		// The battlefield's counts arrive before the window exists: 7 wins and 2 losses.
		Act(SubActivity.ONLINE_ARENA, A.get_online_arena_update, p => { Records.OnlineArena.set_win_count(p, 7); Records.OnlineArena.set_fail_count(p, 2); });
		// Opening activity 5 returns no window here; it only sends one C2SActivity request of
		// subid 3.
		Assert.Null(ActivityUIOpener.Open(5));
		Assert.Equal(new[] { 3 }, SentSubids());

		var bf = ((GameObject)Object.Instantiate(Resources.Load("UI/Window/Battlefield"))).GetComponent<Battlefield>();
		Engine.Run(0.1f);
		// Progress is filled with total, wins and percent: 7 + 2 = 9 matches, 7 wins, and 7 * 100
		// / 9 = 77.7, shown as 77 with the fraction dropped. The opponent's 4 matches and 3 wins
		// below give 75.
		Assert.Equal(("赵云", "lv50", string.Format(Text(ErrorCodes.BATTLEFIELD_PROGRESS), 9, 7, 77)), (bf.selfName.text, bf.selfLevel.text, bf.selfWinning.text));
		// With 2 of the day's entries used, the label reads 3 left of 5. The fight value of 1234
		// comes from the login answer.
		Assert.Equal((string.Format(Text(ErrorCodes.DUNGEON_FREE_JOIN_TIME), 3, 5), "战斗力:1234"), (bf.freeCountLabel.text, bf.selfFightValue.text));
		Assert.Equal("shachangdianjiang_yueling", bf.selfHead.mainTexture.name);
		Assert.Equal("shachangdianjiang_wuji", bf.targetHeadFour.mainTexture.name);

		// The three reel heads are placed at y 200, 300 and 400 before the search, so the end
		// positions checked below come from the reel's own motion after the match result.
		UITexture[] heads = { bf.targetHeadOne, bf.targetHeadTwo, bf.targetHeadThree };
		for (int i = 0; i < 3; i++)
			heads[i].transform.localPosition = new Vector3(0, 200 + 100 * i, 0);
		// The search click switches the button off and sends one more request of subid 3.
		bf.ButtonSearch.SendMessage("OnClick");
		Assert.False(bf.ButtonSearch.GetComponent<UIImageButton>().isEnabled);
		Assert.Equal(new[] { 3 }, SentSubids());
		// The reel runs 1.2 s before the match answer arrives, then 2 s more to stop on the
		// opponent.
		Engine.Run(1.2f);
		Act(SubActivity.ONLINE_ARENA_MATCH_RESULT, A.get_online_arena_match_result, p =>
		{
			Records.C2SActivity.MatchResult.set_success(p, true);
			Records.C2SActivity.MatchResult.set_name(p, "貂蝉");
			Records.C2SActivity.MatchResult.set_occupation(p, 2);
			Records.C2SActivity.MatchResult.set_level(p, 48);
			Records.C2SActivity.MatchResult.set_total_count(p, 4);
			Records.C2SActivity.MatchResult.set_win_count(p, 3);
		});
		Engine.Run(2f);
		// After it stops, head three sits at 100 and head one near -100; InRange allows for float
		// error.
		Assert.Equal(100f, bf.targetHeadThree.transform.localPosition.y);
		Assert.InRange(bf.targetHeadOne.transform.localPosition.y, -101f, -99f);
		Assert.Equal(("貂蝉", "lv48", string.Format(Text(ErrorCodes.BATTLEFIELD_PROGRESS), 4, 3, 75)), (bf.targetName.text, bf.targetLevel.text, bf.targetWinning.text));
		// the button stays off after a match, so closing cancels on the server
		bf.OnClose();
		Assert.Equal(new[] { 4 }, SentSubids());
	}

	[Fact]
	public void BattlefieldPromptsWithoutFreeEntriesAndSearchesAgainAfterAFailedMatch()
	{
		// With all 5 entries used, the search is refused with a prompt, the reel's slot stays
		// hidden and nothing is sent.
		Login(r => Player(r, 5));
		var bf = ((GameObject)Object.Instantiate(Resources.Load("UI/Window/Battlefield"))).GetComponent<Battlefield>();
		UIImageButton button = bf.ButtonSearch.GetComponent<UIImageButton>();
		bf.ButtonSearch.SendMessage("OnClick");
		Assert.Equal(Text(ErrorCodes.OFFLINE_ARENA_NO_COUNT), Prompt());
		Assert.False(bf.slotObject.activeSelf);
		Assert.Empty(SentSubids());

		// Now only 1 entry is used. The window is switched off and on again before the next click,
		// so the check runs against this login.
		Login(r => Player(r, 1));
		bf.gameObject.SetActive(false);
		bf.gameObject.SetActive(true);
		bf.ButtonSearch.SendMessage("OnClick");
		Assert.Equal(new[] { 3 }, SentSubids());
		// success is left unset, so this is a failed match. The failure prompt shows, the slot
		// hides, the empty head shows, the button comes back on and the name reads ???.
		Act(SubActivity.ONLINE_ARENA_MATCH_RESULT, A.get_online_arena_match_result, p => Records.C2SActivity.MatchResult.set_name(p, "x"));
		Assert.Equal(Text(ErrorCodes.BATTLEFIELD_MATCH_FAILED), Prompt());
		Assert.Equal((false, true, true, "???"), (bf.slotObject.activeSelf, bf.emptyHead.gameObject.activeSelf, button.isEnabled, bf.targetName.text));
		// With the button back on, closing sends nothing, unlike the first test.
		bf.OnClose();
		Assert.Empty(SentSubids());
	}

	static void Flag(SubBeheadedCamuflag sub, Action<IntPtr> fill)
	{
		// The inner subid is set before fill runs, inside the SLAY_OCCUPY part of a C2SActivity.
		Act(SubActivity.SLAY_OCCUPY, A.get_beheaded_captureflag, p => { A.BeheadedCaptureFlag.set_subid(p, (int)sub); fill(p); });
	}

	static void Occup(IntPtr o, int occup, int score, int kill)
	{
		OccupationInfo.set_occupation(o, occup);
		OccupationInfo.set_score(o, score);
		OccupationInfo.set_killpeople(o, kill);
	}

	[Fact]
	public void BeheadedCaptureIntroShowsAwardsAndTheWeeksWinners()
	{
		// Opening sends exactly one record, the WEEK_REQ query; Single fails on none or more.
		BeheadedCamptureUI.OpenUI();
		var ui = GameObject.Find("BeheadedCamptureUI").GetComponent<BeheadedCamptureUI>();
		var sent = Sent().Single();
		Assert.Equal((int)SubBeheadedCamuflag.WEEK_REQ, A.BeheadedCaptureFlag.get_subid(A.get_beheaded_captureflag(sent.r)));
		// Before any answer, the level line shows 40, the first award has no count text, and both
		// the third award and the winners' block are hidden.
		Assert.Equal(string.Format(Text(ErrorCodes.BEHEADED_CAMPTURE_LEVEL), 40), ui.lblLevel.text);
		Assert.Equal(("zhanqi", "", "tongqiandai"), (ui.awards[0].icon.spriteName, ui.awards[0].countLabel.text, ui.awards[1].icon.spriteName));
		Assert.False(ui.awards[2].icon.gameObject.activeSelf);
		Assert.False(ui.winnerObj.activeSelf);

		Flag(SubBeheadedCamuflag.WEEK, p =>
		{
			// Two winners are sent, with occupations 0 and 3; the third winner label stays empty.
			foreach (var (name, occ) in new[] { ("马超", 0), ("黄忠", 3) })
			{
				IntPtr w = A.BeheadedCaptureFlag.BeheadedCaptureFlagRank.add_rank_info(A.BeheadedCaptureFlag.get_week_resp(p));
				BeheadedCaptureFlagInfo.set_player_name(w, name);
				BeheadedCaptureFlagInfo.set_occupation(w, occ);
			}
		});
		Assert.True(ui.winnerObj.activeSelf);
		Assert.Equal(new[] { "马超(" + Text(ErrorCodes.WARRIOR) + ")", "黄忠(" + Text(ErrorCodes.WUJI) + ")", "" }, ui.lblWinner.Take(3).Select(l => l.text));
		// Entering sends one more record, of subid ENTER.
		ui.SendMessage("OnEnter");
		Assert.Equal((int)SubBeheadedCamuflag.ENTER, A.BeheadedCaptureFlag.get_subid(A.get_beheaded_captureflag(Sent().Single().r)));
	}

	[Fact]
	public void BeheadedCaptureEndOpensWithOccupationScoresAndAwards()
	{
		// The test opens no window: the OCCUPATIONEND record alone brings up the end screen found
		// below.
		Flag(SubBeheadedCamuflag.OCCUPATIONEND, p =>
		{
			IntPtr end = A.BeheadedCaptureFlag.get_occupation_end_resp(p);
			IntPtr award = A.BeheadedCaptureFlag.OccupationInfoRank.add_award_info(end);
			A.BeheadedCaptureFlag.OccupationInfoAward.set_item_id(award, 5002);
			A.BeheadedCaptureFlag.OccupationInfoAward.set_item_count(award, 3);
			// Occupation 2 with 900 points and occupation 1 with 400 are sent best first; only the
			// top row shows the top and win marks.
			Occup(A.BeheadedCaptureFlag.OccupationInfoRank.add_rank_info(end), 2, 900, 12);
			Occup(A.BeheadedCaptureFlag.OccupationInfoRank.add_rank_info(end), 1, 400, 5);
		});
		var ui = GameObject.Find("BeheadedCamptureEndUI").GetComponent<BeheadedCamptureEndUI>();
		BCOccupEndScoreUI top = ui.occupScoreUI[0], second = ui.occupScoreUI[1];
		Assert.Equal((Text(ErrorCodes.WARLOCK), "900", "12", true, true), (top.lblOccup.text, top.lblScore.text, top.lblKill.text, top.topObj.activeSelf, top.winObj.activeSelf));
		Assert.Equal((Text(ErrorCodes.MAGE), "400", false, false), (second.lblOccup.text, second.lblScore.text, second.topObj.activeSelf, second.winObj.activeSelf));
		// Item 5002 with count 3 fills the first award slot; the second slot stays hidden.
		Assert.Equal(("tongqiandai", "3"), (ui.awards[0].icon.spriteName, ui.awards[0].countLabel.text));
		Assert.False(ui.awards[1].icon.gameObject.activeSelf);
	}

	[Fact]
	public void PersonalScoreShowsOnlyOnTheEventMapsWithScoreAndTime()
	{
		// On map 101 the score HUD starts inactive; on map 301 it shows.
		Login(r => Player(r, 2, 101));
		Assert.False(((GameObject)Object.Instantiate(Resources.Load("UI/PersonalScore"))).activeSelf);
		Login(r => Player(r, 2, 301));
		var hud = ((GameObject)Object.Instantiate(Resources.Load("UI/PersonalScore"))).GetComponent<PersonalScore>();
		Assert.True(hud.gameObject.activeSelf);
		Assert.Equal("00:00", hud.lblTime.text);
		Flag(SubBeheadedCamuflag.KILL_INFO, p => A.BeheadedCaptureFlag.MyScore.set_score(A.BeheadedCaptureFlag.get_my_qualifying_score(p), 88));
		Flag(SubBeheadedCamuflag.QUALIFYING_REMAIN_TIME, p => Proto.Index.set_index(A.BeheadedCaptureFlag.get_qualifying_remain_time(p), 125));
		// The 125 s remaining read 124 s after one 1 s tick, shown as 02:04. The score line
		// carries the 88 points.
		Engine.Tick(1f);
		Assert.Equal(string.Format(Text(ErrorCodes.COUNTRY_WAR_MY_SCORE), 88), hud.lblScore.text);
		Assert.Equal(string.Format(Text(ErrorCodes.REMAIN_T_RED), "02:04"), hud.lblTime.text);
	}

	static void Contestant(IntPtr list, int rank, string name, int sn, int camp)
	{
		IntPtr c = Records.ImperialContestRank.add_rank_info(list);
		Records.ImperialContestInfo.set_rank(c, rank);
		Records.ImperialContestInfo.set_player_name(c, name);
		Records.ImperialContestInfo.set_player_sn(c, sn);
		Records.ImperialContestInfo.set_player_camp(c, camp);
		// score = 100 - rank, so rank 1 scores 99 and rank 2 scores 98.
		Records.ImperialContestInfo.set_score(c, 100 - rank);
	}

	[Fact]
	public void ContestRankOpensWithItsRows()
	{
		Action<SubContest, Func<IntPtr, IntPtr>> contest = (sub, part) => Act(SubActivity.IMPERIAL_CONTEST, A.get_imperial_contest, p =>
		{
			Records.C2SActivity.ImperialContest.set_subid(p, (int)sub);
			IntPtr list = part(p);
			Contestant(list, 2, "张辽", 8, 1);
			Contestant(list, 1, "吕布", 9, 2);
		});
		// The rows are sent rank 2 first but listed by rank. The first row has its own background,
		// and each row sits 200 below the one before.
		contest(SubContest.S2C_TRYOUT_RANK_RESP, A.ImperialContest.get_tryout_rank_resp);
		Transform rows = GameObject.Find("ContestRank").GetComponent<ContestRank>().RankInfoContainer.transform;
		ContestRankItem[] items = Enumerable.Range(0, rows.childCount).Select(i => rows.GetChild(i).GetComponent<ContestRankItem>()).ToArray();
		Assert.Equal(new[] { ("1", "吕布", "99", "youjianhengchangtiaodekuang"), ("2", "张辽", "98", "btn3_up") },
			items.Select(r => (r.rank_.text, r.Name_.text, r.record_.text, r.BackgroundSprite.spriteName)));
		Assert.Equal(new[] { Vector3.zero, new Vector3(0, -200, 0) }, items.Select(r => r.transform.localPosition));
		// a row without a name keeps what it shows
		items[0].setItemValue("5", null, "0", false);
		Assert.Equal("吕布", items[0].Name_.text);
		// Closing removes the rows at once, with no frame run, and empties ActivityData's rank
		// list.
		GameObject.Find("ContestRank").GetComponent<ContestRank>().OnClose();
		Assert.Equal(0, rows.childCount);
		Assert.Empty(ad.mContestRankData);
	}

	[Fact]
	public void BossSelectListsTheConfigsBossesAndGoesToTheChosenOne()
	{
		GameObject wnd = ActivityUIOpener.Open((int)ACT_OPEN_WND_EVENT.BossSelect);
		BossSelectItem item = wnd.GetComponent<BossSelectUI>().select_item[0];
		// The boss name and icon come from the loaded config.
		Engine.Run(0.1f);
		Assert.Equal(("黄巾力士", "boss_1"), (item.boss_name_.text, item.boss_Icon_.mainTexture.name));
		// Go sets AutoMove's target map and point from the same config and hides the window.
		item.SendMessage("OnLetsGoBt");
		Assert.Equal((101, 120f, 80f), (AutoMove.targetMap, AutoMove.targetX, AutoMove.targetY));
		Assert.False(wnd.activeSelf);
	}

	[Fact]
	public void CampPanelSwitchesItsPartsAndSwitchingCampAsksTheServer()
	{
		var camp = ((GameObject)Object.Instantiate(Resources.Load("UI/Window/CampUI"))).GetComponent<CampUI>();
		// One frame runs before the position item is looked up.
		Engine.Tick();
		camp.GetComponentInChildren<CampPosItem>().SendMessage("OnClick");
		Assert.Equal((false, true, true), (camp.defaultWnd_.activeSelf, camp.appointWnd_.activeSelf, camp.appointGrid_.gameObject.activeSelf));
		camp.SendMessage("OnAppointBack");
		Assert.Equal((true, false), (camp.defaultWnd_.activeSelf, camp.appointWnd_.activeSelf));

		SwitchCampUI.OpenSelectCampUI();
		var ui = GameObject.Find("SwitchCampUI").GetComponent<SwitchCampUI>();
		// Every switch-cost label shows 500. Choosing Wu sends a single SwitchCampCheck for HF_WU
		// and leaves the window open.
		Assert.All(ui.MoneyLabels, l => Assert.Equal("500", l.text));
		ui.SendMessage("OnSwitchWu");
		var sent = Sent().Single();
		Assert.Equal((Proto.Msg.Id.SwitchCampCheck, (int)HeroFaction.HF_WU), (sent.id, Records.SwitchCampCheck.get_camp(sent.r)));
		Assert.True(ui.gameObject.activeSelf);
	}

	static void Page(IntPtr content, string name, int type, params int[] items)
	{
		IntPtr p = Records.HolidayActivityContent.add_page(content);
		Records.HolidayActivityContent.Page.set_name(p, name);
		Records.HolidayActivityContent.Page.set_content(p, name + "的内容");
		Records.HolidayActivityContent.Page.set_activity_type(p, type);
		// items holds id, count pairs; an odd number of values would throw at items[i + 1].
		for (int i = 0; i < items.Length; i += 2)
		{
			Records.HolidayActivityContent.Page.add_item(p, items[i]);
			Records.HolidayActivityContent.Page.add_count(p, items[i + 1]);
		}
	}

	[Fact]
	public void HolidayPanelRequestsItsContentAndShowsPagesWithItemIcons()
	{
		// The panel opens only after its content arrives; opening sends only the request.
		Assert.Null(HolidayActivityPanelUI.OpenHolidayActivityPanelUI());
		Assert.Equal(Proto.Msg.Id.HolidayActivityRequest, Sent().Single().id);
		Deliver(Proto.Msg.Id.HolidayActivityContent, c =>
		{
			// Page one lists items 5001 x3, 5002 x0 and 777 x1. Page two, of type 1, lists none.
			Page(c, "春节", 0, 5001, 3, 5002, 0, 777, 1);
			Page(c, "兑换", 1);
		});
		GameObject wnd = GameObject.Find("HolidayActivityPanelUI");
		var ui = wnd.GetComponent<HolidayActivityPanelUI>();
		// Two pages were sent, so two of the five page buttons show.
		Assert.Equal(new[] { true, true, false, false, false }, ui.PageBtns.Select(b => b.activeSelf));
		Assert.Equal(("春节", "春节的内容", "兑换"), (ui.NameLabel.text, ui.ContentLabel.text, ui.PageLabels[1].text));
		// A count of 0 shows an empty label. Item 777 gets no visible slot, so only two item slots
		// show. The first frame takes the yellow quality color.
		Assert.Equal(("zhanqi", "3", "tongqiandai", ""), (ui.ItemIcon[0].spriteName, ui.ItemCountLabel[0].text, ui.ItemIcon[1].spriteName, ui.ItemCountLabel[1].text));
		Assert.Equal(ItemReference.GetColorByQuality(ItemQuality.YELLOW), ui.ItemFrameIcon[0].color);
		Assert.Equal(new[] { true, true, false, false }, ui.ItemObj.Select(o => o.activeSelf));
		Assert.False(ui.ItemIcon[2].gameObject.activeInHierarchy || ui.ItemCountLabel[2].gameObject.activeInHierarchy);
		Assert.False(ui.ActionBtns.activeSelf);

		// Only the type 1 page hides the items and shows the action buttons, and clicking those
		// opens the exchange window.
		ui.PageBtns[1].SendMessage("OnClick");
		Assert.Equal(("兑换", "兑换的内容"), (ui.NameLabel.text, ui.ContentLabel.text));
		Assert.False(ui.ItemIcon[0].gameObject.activeInHierarchy);
		Assert.True(ui.ActionBtns.activeSelf);
		ui.ActionBtns.SendMessage("OnClick");
		Assert.True(GameObject.Find("LimitTimeExchangeItem").activeSelf);
	}
}

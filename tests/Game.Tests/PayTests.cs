/*
 * Uses reflection to choose GamePL's private statistics platform and logs in a player. It then
 * either runs an order scenario on the game server or points GAME_STATS_URL at a local Python
 * receiver whose port comes from its output. Each test checks what reached the platform, the
 * prompt the UI shows, or the HTTP request the receiver printed.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using com.unity3d.player;
using UnityEngine;
using Xunit;

// Pay: the order request, the server's order paid on the platform, its callbacks; statistics posted to the receiver.
public class PayTests : ServerTest
{
	static void SetGamePL(string field, object value)
	{
		// Writes a private static field of GamePL; here it chooses the statistics platform that
		// posts go through.
		typeof(GamePL).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);
	}

	/// <summary>The statistics receiver stand-in, which GAME_STATS_URL names.</summary>
	void StatsReceiver(GameStatisticsPlatform statistics)
	{
		Login(r => Player(r, "acc", 12));
		// Port 0 lets the receiver pick a free port, which the regex captures from its output.
		string port = Serve("stubs/StatsReceiver/statsreceiver.py", "0", @"listening on port (\d+)");
		Environment.SetEnvironmentVariable("GAME_STATS_URL", "http://127.0.0.1:" + port);
		SetGamePL("StatisticsPlatform", statistics);
		Global.server_item = ServerItem.LoadList()[0];
	}

	static void Player(IntPtr login, string account, int level)
	{
		Records.LoginResult.set_account(login, account);
		Records.LoginResult.set_level(login, level);
	}

	[Fact]
	public void AnOrderRequestIsAnsweredPaidOnTheSdkAndOnlyAPaidAnswerShowsThePrompt()
	{
		string scenario = Path.Combine(data, "order.txt");
		File.WriteAllText(scenario, "StartOrder { order_id: 9001 amount: 650 }\n");
		Login(r => { Player(r, "acc", 0); Records.LoginResult.set_name(r, "玩家一"); });
		GameServer("-scenario " + scenario + " -login RequestOrder");
		Global.LoadConfig();
		GamePL.OnInit(ok => { });
		// Clears pay requests left by earlier tests, so the count starts at zero.
		UnityPlayerActivity.payRequests.Clear();
		Assert.True(GameConnection.Connect());

		GamePL.RequestOrderId(650, "yuanbao_60");
		GamePL.RequestVerification("r1", "r2");
		TickUntil(() => UnityPlayerActivity.payRequests.Count == 1);
		AssertPrinted("recv RequestOrder {\n  amount: 650\n}");
		AssertPrinted("recv RequestOrderVerify {\n  receipt: \"r1\"\n  receipt: \"r2\"\n}");
		// The pay request carries the account, player name, server id, the order id 9001 from the
		// scenario, and an empty last field.
		Assert.Equal(new[] { "acc", "玩家一", Global.server_id.ToString(), "9001", "" }, UnityPlayerActivity.payRequests[0]);
		// Half a second with no paid answer must show no prompt.
		Engine.Run(0.5f);
		Assert.Null(GameObject.Find("GameMessgeUI"));

		// With payAnswersPaid set, the platform answers as paid, the only case that shows the
		// message UI; this flag is static, so the finally resets it.
		UnityPlayerActivity.payAnswersPaid = true;
		try
		{
			GamePL.RequestOrderId(650, "yuanbao_60");
			TickUntil(() => GameObject.Find("GameMessgeUI") != null);
		}
		finally
		{
			UnityPlayerActivity.payAnswersPaid = false;
		}
		Assert.Equal(2, UnityPlayerActivity.payRequests.Count);
		Assert.Equal("充值成功", Prompt());
	}

	[Fact]
	public void IngotsAreWholeYuanTimesTheConfigsRateAndTokensTakeTheOtherPayCall()
	{
		Global.LoadConfig();
		Global.server_item = ServerItem.LoadList()[0];
		string sid = Global.server_id.ToString();
		TestPlatform platform = TestPlatform.Use();
		GamePL.OnStartOrder(7, 650);
		GamePL.OnStartOrder(8, 99, new[] { "t1", "t2" });
		GamePL.PayApplePlatform(600, "yuanbao_60");
		// 650 is 6 whole yuan and 99 is 0, so the config's rate of 10 gives 60 and 0 ingots. The
		// order with tokens goes through the other pay call, with the tokens joined by a comma.
		Assert.Equal(new[] { "7 650 60 " + sid, "8 99 0 " + sid + " t1,t2", "yuanbao_60 600 6 " + sid }, platform.pays);
		Assert.Equal("yuanbao_60", MiscPayConfig.Amount2ProductId(600));
		// Only amounts with a configured product map to an id; 650 has none and gives null.
		Assert.Null(MiscPayConfig.Amount2ProductId(650));
	}

	[Fact]
	public void GhostPayShowsLoadingUntilResumeAndAFailureSaysSo()
	{
		Global.LoadConfig();
		GhostUnity ghost = (GhostUnity)GhostUnity.CreateGameKRObject();
		Program.Deliver("MsgGhostObj OnPaySuccess o1");
		GameObject loading = GameObject.Find("GameMessgeUI").GetComponent<GameMessgeUI>().loading;
		// A pay success shows loading, which stays while the app is paused and hides when it
		// resumes.
		Assert.True(loading.activeSelf);
		ghost.OnApplicationPause(true);
		Assert.True(loading.activeSelf);
		ghost.OnApplicationPause(false);
		Assert.False(loading.activeSelf);

		Program.Deliver("MsgGhostObj OnPayFailed o1");
		CommonMsgBoxUI box = GameObject.Find("CommonMsgBoxUI").GetComponent<CommonMsgBoxUI>();
		// The failure opens a message box whose button shows the same text that
		// ErrorCodes.COMMON_OK holds.
		Assert.Equal("결제를 취소하셨습니다.", box.contentLabel.text);
		Assert.Equal("确定", box.firstLabel.text);
	}

	[Fact]
	public void TheFirstOpenPostsTheInstallEventToTheReceiver()
	{
		StatsReceiver(new GameStatistics_ReYun());
		// The first open returns true and posts the install event with the device id that GetIMEI
		// gives.
		Assert.True(GamePL.CheckDeviceFirstOpen());
		AssertPrinted("POST /receive/rest/install {\"appid\":\"\",\"context\":{\"deviceid\":\"" + GamePL.GetIMEI() + "\",\"channelid\":\"\"}}");
	}

	[Fact]
	public void HeartbeatsGoAtMostOncePer300WholeSecondsAndOnlyWithAnAccount()
	{
		StatsReceiver(new GameStatistics_ReYun());
		// Counts heartbeat posts in everything printed so far.
		Func<int> beats = () => Regex.Matches(Printed, "POST /receive/rest/heartbeat").Count;
		Engine.Tick(12.7f);
		GamePL.StatisticsHeartBeat();	// sent; the next at 312
		for (int i = 0; i < 3000 && beats() == 0; i++)
			Thread.Sleep(10);	// one post at a time, with no game time passing
		Engine.Tick(299f);
		GamePL.StatisticsHeartBeat();	// 311.7: not yet
		Engine.Tick(0.6f);
		GamePL.StatisticsHeartBeat();	// 312.3: sent; the next at 612
		MainPlayer.Instance = new MainPlayer();	// before a login: no account
		Engine.Tick(300f);
		GamePL.StatisticsHeartBeat();	// 612.3: no account, nothing sent, the next at 912
		Login(r => Player(r, "acc", 12));
		GamePL.StatisticsHeartBeat();
		TickUntil(() => beats() == 2);
		// Waiting past the second beat shows that the skipped calls sent nothing late.
		Thread.Sleep(300);
		Assert.Equal(2, beats());
		AssertPrinted("POST /receive/rest/heartbeat {\"who\":\"acc\",\"appid\":\"\",\"context\":{\"deviceid\":\"" + GamePL.GetIMEI() + "\",\"serverid\":\"" + Global.server_id + "\",\"channelid\":\"\",\"level\":\"12\"}}");
	}

	[Fact]
	public void TheGhostLoginQueryCarriesItsFieldsInOrder()
	{
		StatsReceiver(new GameStatistics_Ghost());
		Global.user_ip = "10.1.2.3";
		GamePL.StatisticsLoginSuccess();
		// The receiver prints the whole query, so this pins the field order, with ip from
		// Global.user_ip and passport from the login account.
		AssertPrinted("GET /login?actionname=login&ip=10.1.2.3&client_id=YOUR_CLIENT_ID&client_secret=YOUR_CLIENT_SECRET&game_resion="
			+ Global.server_id + "&area=" + com.gartara.util.Content.getCountry() + "&passport=acc ");
	}
}

/*
 * Runs the game's start-up path against stub server processes and checks both the UI state and
 * what the stubs printed. ServerTest gives each test a new temporary data folder through
 * GAME_DATA_PATH. It starts stub programs found under the project root and gathers their stdout
 * and stderr into one shared buffer. Dispose kills those programs, resets the engine and deletes
 * the folder. The tests tick the engine until a condition holds, then assert on the printed
 * protocol dumps, such as "recv LoginToServer" and "sent LoginResult". GameServer must run before
 * TypeToServer, because it records which process receives typed lines.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>A test on its own data folder, with the stand-in servers it starts (stopped after it).</summary>
public abstract class ServerTest : LoopbackTest
{
	/// <summary>
	/// The parent of streamingAssetsPath; stub programs and the scenario file are found relative to
	/// this folder.
	/// </summary>
	protected static readonly string Root = Path.GetFullPath(Path.Combine(Application.streamingAssetsPath, ".."));
	/// <summary>
	/// xUnit builds a new instance for every test, so each test gets its own empty folder, which
	/// Dispose deletes recursively.
	/// </summary>
	protected readonly string data = Directory.CreateTempSubdirectory().FullName;
	readonly List<Process> servers = new List<Process>();
	Process gameServer;
	/// <summary>
	/// Each server's output and error handlers append to this buffer from reader threads, so every
	/// read and write takes a lock on it.
	/// </summary>
	readonly StringBuilder output = new StringBuilder();

	protected ServerTest()
	{
		// The tests look for obb_check.txt and install.txt in this folder. The static in-game flag
		// is cleared so that state from an earlier test does not carry over.
		Environment.SetEnvironmentVariable("GAME_DATA_PATH", data);
		GameManager.isInGame = false;
	}

	/// <summary>
	/// The base class is disposed first, then every started process is killed. The environment
	/// variables are cleared so the next test does not inherit this test's folder or asset address.
	/// </summary>
	public override void Dispose()
	{
		base.Dispose();
		foreach (Process p in servers)
			p.Kill();
		Engine.Reset();
		Environment.SetEnvironmentVariable("GAME_DATA_PATH", null);
		Environment.SetEnvironmentVariable("GAME_ASSET_URL", null);
		Directory.Delete(data, true);
	}

	/// <summary>What the servers printed.</summary>
	protected string Printed { get { lock (output) return output.ToString(); } }

	/// <summary>Waits until the servers have printed text (whitespace runs count as one space).</summary>
	protected void AssertPrinted(string text)
	{
		// Whitespace is collapsed on both sides, so the expected text "a\n  b" and the printed
		// text "a b" both become "a b" and match whatever the line breaks and indentation.
		text = Regex.Replace(text, @"\s+", " ");
		// Printed takes a fresh snapshot of the buffer on every tick, so text that arrives later
		// is still found.
		TickUntil(() => Regex.Replace(Printed, @"\s+", " ").Contains(text));
	}

	protected static int FreePort()
	{
		// Port 0 lets the system pick an unused loopback port. The listener is stopped at once, so
		// the number can be given to a stub, or used as an address where nothing listens.
		var l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		int port = ((IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		return port;
	}

	/// <summary>Starts a stand-in and waits for its first line matching ready; gives ready's group 1.</summary>
	protected string Serve(string program, string args, string ready)
	{
		// Input is redirected as well, so that TypeToServer can write to the game-server stub.
		var p = Process.Start(new ProcessStartInfo(Path.Combine(Root, program), args) { RedirectStandardOutput = true, RedirectStandardError = true, RedirectStandardInput = true });
		servers.Add(p);
		string found = null;
		// Runs for every line on either stream; null Data marks the end of that stream. All lines
		// go into the shared buffer, but only the first matching line sets found. For example,
		// "(listening)" yields "listening", and "port (\d+)" yields the digits.
		DataReceivedEventHandler read = (s, e) =>
		{
			if (e.Data == null)
				return;
			lock (output)
				output.AppendLine(e.Data);
			Match m = Regex.Match(e.Data, ready);
			if (m.Success && found == null)
				found = m.Groups[1].Value;
		};
		p.OutputDataReceived += read;
		p.ErrorDataReceived += read;
		p.BeginOutputReadLine();
		p.BeginErrorReadLine();
		// Polls every 10 ms, up to 3000 times (about 30 seconds), and returns null if the ready
		// line never appears.
		for (int i = 0; i < 3000 && found == null; i++)
			Thread.Sleep(10);
		return found;
	}

	/// <summary>The game-server stand-in on a free port, which Global.server_item (the list's first server) names.</summary>
	protected void GameServer(string args)
	{
		int port = FreePort();
		Serve("stubs/GameServer/gameserver", "-port " + port + " " + args, "(listening)");
		// Serve has just appended this process, so it is the last entry in the list.
		gameServer = servers[servers.Count - 1];
		// The first entry of the loaded server list is used, with its port overwritten, so the
		// client connects to this stub.
		Global.server_item = ServerItem.LoadList()[0];
		Global.server_item.Port = (ushort)port;
	}

	/// <summary>A line typed to the game server, which sends the blocks it holds.</summary>
	protected void TypeToServer(string line)
	{
		// Flushing delivers the line to the stub at once instead of leaving it in the buffer.
		gameServer.StandardInput.WriteLine(line);
		gameServer.StandardInput.Flush();
	}

	protected static LevelSelect StartScene()
	{
		// FirstScene becomes the only level, so a restart goes back through it; the launcher
		// component is then looked up on the object named LevelSelect.
		Application.levels = new Action[] { Program.FirstScene };
		Program.FirstScene();
		return GameObject.Find("LevelSelect").GetComponent<LevelSelect>();
	}
}

// The start: launcher, expansion file, platform set-up and login, the login request to the game server.
public class StartTests : ServerTest
{
	/// <summary>
	/// The shared scenario; one test copies it into the data folder with an edited func list.
	/// </summary>
	static readonly string Scenario = Path.Combine(Root, "stubs/GameServer/scenarios/start.txt");
	/// <summary>
	/// The client-version block inside the expected login dump; the caller escapes it because it
	/// contains braces.
	/// </summary>
	const string ClientVersion = "  client_version {\n    major: 1\n    minor: 0\n    build: 0\n    revision: 0\n  }\n";

	/// <summary>The logins the game server answered.</summary>
	int Logins { get { return Regex.Matches(Printed, "sent LoginResult").Count; } }

	/// <summary>A second start: the expansion file is there and checked.</summary>
	void ObbInPlace()
	{
		// Writes an empty main expansion file and an obb_check.txt with obbCheck true, so the
		// launcher treats the download as done and goes straight to login.
		string dir = GooglePlayDownloader.GetExpansionFilePath();
		Directory.CreateDirectory(dir);
		File.WriteAllText(Path.Combine(dir, GooglePlayDownloader.GetMainOBBName()), "");
		File.WriteAllText(Path.Combine(data, "obb_check.txt"), "{\"obbCheck\": true}");
	}

	[Fact]
	public void FreshStartDownloadsTheObbThenTheRestartLogsInWithoutDownloadingAgain()
	{
		// The asset stub is given "0" and prints its port; the captured digits build
		// GAME_ASSET_URL.
		string asset = Serve("stubs/AssetServer/assetserver.sh", "0", @"port (\d+)");
		Environment.SetEnvironmentVariable("GAME_ASSET_URL", "http://127.0.0.1:" + asset);
		GameServer("-scenario " + Scenario);
		LevelSelect launcher = StartScene();
		// The data folder is empty, so the launcher downloads first and then shows the prompt with
		// its success message.
		TickUntil(() => launcher.panelObbPrompt.activeSelf);
		Assert.True(launcher.panelObbPromptMsg.gameObject.activeSelf);
		Assert.True(File.Exists(Path.Combine(data, "obb_check.txt")));
		Assert.NotNull(GooglePlayDownloader.GetMainOBBPath(GooglePlayDownloader.GetExpansionFilePath()));

		Program.Deliver("LevelSelect RestartApp");
		TickUntil(() => GameManager.isInGame && Logins == 1);
		Assert.True(File.Exists(Path.Combine(data, "install.txt")));
		// "GET /main" appears exactly once across both starts, so the restart reused the
		// downloaded file.
		Assert.Single(Regex.Matches(Printed, "GET /main"));
		// Expects an empty password, then a 32-hex-digit token followed by the loopback address as
		// a second token, and a device block with a non-empty imei.
		Assert.Matches("recv LoginToServer {\n  account: \"feidou\"\n  password: \"\"\n  ext_params: \"type=fd\"\n" + Regex.Escape(ClientVersion)
			+ "  token: \"[0-9a-f]{32}\"\n  token: \"127.0.0.1\"\n  device {\n    app_key: \"YOUR_APP_KEY\"\n    imei: \".+\"\n", Printed);
		Assert.Equal("玩家一", MainPlayer.Instance.Name);
		Assert.False(GameLoginUI.instance_.gameObject.activeSelf);
	}

	[Fact]
	public void WithTheAssetServerDownTheFailurePanelShowsAndRestartQuits()
	{
		// FreePort returns a port with no listener, so the asset request fails and the failure
		// message shows.
		Environment.SetEnvironmentVariable("GAME_ASSET_URL", "http://127.0.0.1:" + FreePort());
		LevelSelect launcher = StartScene();
		TickUntil(() => launcher.panelObbPrompt.activeSelf);
		Assert.True(launcher.panelObbPromptFMsg.gameObject.activeSelf);
		Assert.False(launcher.panelObbPromptMsg.gameObject.activeSelf);
		Assert.False(File.Exists(Path.Combine(data, "obb_check.txt")));
		// The flag is cleared before the restart, so the assert sees only this restart; it is
		// cleared again so later tests start clean.
		Application.quitRequested = false;
		Program.Deliver("LevelSelect RestartApp");
		Assert.True(Application.quitRequested);
		Application.quitRequested = false;
	}

	[Fact]
	public void PlatformCallbacksFromStdinLogInOutAndBack()
	{
		GameServer("-scenario " + Scenario);
		ObbInPlace();
		StartScene();
		TickUntil(() => GameManager.isInGame && Logins == 1);
		Assert.True(GameManager.isInGame);

		Program.Deliver("MessageHeyShellObject LoginSuccessed fail");
		// A failed login callback must not cause a login; one second of wall time passes and the
		// count is still one.
		DateTime until = DateTime.Now.AddSeconds(1);
		TickUntil(() => DateTime.Now > until);
		Assert.Equal(1, Logins);

		Program.Deliver("MessageHeyShellObject LogoutSuccessed");
		// Logout clears the in-game flag at once; one tick then removes the main UI and shows the
		// login UI before the platform logs in again.
		Assert.False(GameManager.isInGame);
		Engine.Tick();
		Assert.True(MianFaceUI.instance_ == null);
		Assert.True(GameLoginUI.instance_.gameObject.activeSelf);
		TickUntil(() => GameManager.isInGame && Logins == 2);
		// Only the text from the last LoginToServer onward is matched, so the tokens checked
		// belong to the second login.
		string second = Printed.Substring(Printed.LastIndexOf("recv LoginToServer"));
		Assert.Matches("\n  token: \"[0-9a-f]{32}\"\n  token: \"127\\.0\\.0\\.1\"\n  device", second);

		// A second platform object receives "u7" as its uid, which triggers the third login; a
		// cancel then returns to the login screen.
		GamePlatform ghost = GhostUnity.CreateGameKRObject();
		Program.Deliver("MsgGhostObj OnLoginSuccess u7");
		Assert.Equal("u7", ghost.GetParamString("uid"));
		TickUntil(() => Logins == 3);
		Program.Deliver("MsgGhostObj OnCancelLogin");
		Assert.False(GameManager.isInGame);
		Assert.True(GameLoginUI.instance_.gameObject.activeSelf);
	}

	[Fact]
	public void FunctionsOpenAsTheServerSaysAtLoginAndLater()
	{
		string scenario = Path.Combine(data, "login.txt");
		// Replace changes nothing unless the scenario holds this exact text, so the file and this
		// string must stay in step.
		File.WriteAllText(scenario, File.ReadAllText(Scenario).Replace("func: [10, 12, 100, 101, 102, 146]", "func: [100]"));
		GameServer("-scenario " + scenario);
		ObbInPlace();
		StartScene();
		// A non-empty bag shows that the login data has arrived.
		TickUntil(() => MainPlayer.Instance.Bag.Length > 0);
		Assert.NotNull(EquipEnchanceMainUI.OpenEquipEnchance());
		ToyUI.OpenInfoView();
		TypeToServer("ToyArray { }");
		TickUntil(() => GameObject.Find("GameMessgeUI") != null);
		// The reply to the typed ToyArray opens the pet screen while it is still closed, so the
		// level-65 open message names the pet system.
		Assert.Equal(string.Format(ErrorCodes.GetText(ErrorCodes.SYSTEM_OPEN_BY_LEVEL), 65, ErrorCodes.GetText(ErrorCodes.TOY)), Prompt());

		// Once the server opens 12 and 146, both the pet view and the pulse view open.
		TypeToServer("FuncOpen { func: [12, 146] }");
		TickUntil(() => FuncOpenDefine.IsOpen(146));
		ToyUI.OpenInfoView();
		Assert.True(ToyUI.Instance_.gameObject.activeSelf);
		SpiritualPulseView.OpenTakeView();
		Assert.True(SpiritualPulseView.Instance.gameObject.activeSelf);
	}

	[Fact]
	public void TheLoginAnswerGivesTheHudTheHornsTagsAndTheTreasureHintsPlace()
	{
		GameServer("-scenario " + Scenario);
		ObbInPlace();
		StartScene();
		TickUntil(() => MainPlayer.Instance.Bag.Length > 0);
		Program.Deliver("MessageHeyShellObject OnKeyUp {\"keyCode\":108,\"id\":1}"); // START
		Assert.False(MianFaceUI.instance_.funcObj.activeSelf);

		InterTrumpetUI.OpenInterTrumpetUI();
		Engine.Tick();
		// blank text is refused and sends nothing; a filtered word goes masked
		InterTrumpetUI.Instance.input_.text = "  ";
		InterTrumpetUI.Instance.SendMessage("OnSend");
		Assert.Equal(ErrorCodes.GetText(ErrorCodes.CHAT_NOT_ALL_BLANK), Prompt());
		InterTrumpetUI.Instance.input_.text = "你是笨蛋?";
		InterTrumpetUI.Instance.SendMessage("OnSend");
		// The chat comes back from the server with the V3 tag, the camp-1 coloured name and the
		// player's name, and the filtered word is masked.
		AssertPrinted("[f0ff00][[b]V[/b]3][-]" + GlobalFun.GetCampColorName(1) + "[f0ff00]玩家一[-]:你是**?");
		// Only one TrumpetChat reached the server, so the blank attempt sent nothing.
		Assert.Single(Regex.Matches(Printed, "recv TrumpetChat"));
		// the map at (100, 100) on map 101: the player is at (120, 130)
		Assert.Equal(ErrorCodes.TREASURY_WESTSOUTH_FAR, Treasury.UseTreasuryItem(MainPlayer.Instance.Bag[2]));
	}

	[Fact]
	public void TheCrossServerRecordLogsInThereAndTheSettingsRefuseRoleSelect()
	{
		GameServer("-scenario " + Scenario);
		ObbInPlace();
		StartScene();
		TickUntil(() => GameManager.isInGame && Logins == 1);
		// The cross-server record points at this stub's own port, so the cross login reaches the
		// same process and echoes player_sn and the key as validate_key.
		TypeToServer("CrossServer { account: \"cx\" player_sn: 42 key: \"vk\" address: \"127.0.0.1\" port: " + Global.server_item.Port + " }");
		AssertPrinted("recv LoginToCrossServer {\n  account: \"cx\"\n  player_sn: 42\n  validate_key: \"vk\"\n  device {\n");
		SettingUI.OpenSettingUI().SendMessage("GotoRoleSence");
		Assert.Equal(ErrorCodes.GetText(ErrorCodes.COMMON_CROSS_OPERATE_DENY), Prompt());

		// return to login: the platform logs in again for the home server, which gets LoginToServer
		SettingUI.OpenSettingUI().SendMessage("GotoLogin");
		// Confirms the return-to-login message box.
		GameObject.Find("CommonMsgBoxUI/firstButton").SendMessage("OnClick");
		TickUntil(() => Logins == 2);
		// After the second login the client is back on server 1, so role select asks for
		// confirmation instead of refusing.
		Assert.Equal(1, Global.server_id);
		SettingUI.OpenSettingUI().SendMessage("GotoRoleSence");
		Assert.Equal(ErrorCodes.GetText(ErrorCodes.SIGN_IS_RETURN_ROLE), GameObject.Find("CommonMsgBoxUI").GetComponent<CommonMsgBoxUI>().contentLabel.text);
	}
}

using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class GamePadTests : SceneTest, System.IDisposable
{
	class Shortcut : IKeyAFunc
	{
		public readonly List<string> log;
		readonly string name;
		public Shortcut(List<string> log, string name) { this.log = log; this.name = name; }
		public void HandleKeyAPress() { log.Add(name); }
	}

	static List<string> Watch(GameObject go) { return go.AddComponent<MessageLog>().log; }

	readonly MianFaceUI face;
	readonly MainFaceSkillCtrlIcon skills;
	readonly List<string> funcBt;

	// the HUD the game makes when the player enters the world
	public GamePadTests()
	{
		Login(r => { });
		face = MianFaceUI.instance_;
		skills = MainFaceSkillCtrlIcon.Instance;
		funcBt = Watch(MainFaceFuncBt.Instance.target);
	}

	public void Dispose()
	{
		NewGamePadKeyAHandle.GetInstance().KeyAFuncList.Clear();
	}

	[Fact]
	public void PadEventsSentToThePlatformObjectReachTheHudActionsTheyName()
	{
		GameObject platform = HeyShellUnity.CreateGameHeyShellObject().gameObject;
		List<string> skillB = Watch(skills.skillIcons[2]), skillR2 = Watch(skills.skillIcons[3]);
		List<string> quest = Watch(face.questTrack), hp = Watch(face.hpItem);

		platform.SendMessage("OnKeyUp", "{\"keyCode\":97,\"id\":1}"); // B
		platform.SendMessage("OnKeyUp", "{\"keyCode\":108,\"id\":1}"); // START
		platform.SendMessage("OnKeyUp", "{\"keyCode\":102,\"id\":1}"); // L1: only in a city
		platform.SendMessage("OnKeyPressure", "{\"keyCode\":104,\"id\":1,\"keyPressure\":0}"); // L2
		platform.SendMessage("OnKeyPressure", "{\"keyCode\":104,\"id\":1,\"keyPressure\":0.01}");
		platform.SendMessage("OnKeyPressure", "{\"keyCode\":105,\"id\":1,\"keyPressure\":1}"); // R2
		platform.SendMessage("OnKeyUp", "{\"keyCode\":96,\"id\":1}"); // A
		Assert.Equal(new[] { "click" }, skillB);
		Assert.False(face.funcObj.activeSelf);
		Assert.Empty(quest);
		Assert.Equal(new[] { "click" }, hp);
		Assert.Equal(new[] { "click" }, skillR2);
		Assert.Equal(new[] { "click" }, funcBt);

		Login(r => Records.LoginResult.set_map(r, 101));
		platform.SendMessage("OnKeyUp", "{\"keyCode\":102,\"id\":1}");
		Assert.Equal(new[] { "click" }, quest);

		platform.SendMessage("OnLeftStick", "{\"id\":1,\"x\":0.5,\"y\":-1}");
		Assert.Equal(new Vector2(0.5f, -1f), MainPlayControl.Instance.joyStick);
		platform.SendMessage("OnStateEvent", "{\"id\":1,\"state\":0}"); // disconnected
		Assert.Equal(Vector2.zero, MainPlayControl.Instance.joyStick);
	}

	[Fact]
	public void KeyAGoesToTheLastShortcutInACityAndShortcutsBlockTheOtherKeys()
	{
		var log = new List<string>();
		var first = new Shortcut(log, "first");
		var second = new Shortcut(log, "second");
		NewGamePadKeyAHandle pad = NewGamePadKeyAHandle.GetInstance();
		pad.AddKeyAFuncHandle(first);
		pad.AddKeyAFuncHandle(second);
		List<string> skillX = Watch(skills.skillIcons[0]);
		NewGamePadHandle.OnKeyUp((int)com.dorsaro.mivoro.PadKeyEvent.KEYCODE_BUTTON_X);
		Assert.Empty(skillX);

		NewGamePadHandle.OnKeyUp((int)com.dorsaro.mivoro.PadKeyEvent.KEYCODE_BUTTON_A); // outside a city
		Assert.Equal(new[] { "click" }, funcBt);
		Login(r => Records.LoginResult.set_map(r, 101));
		NewGamePadHandle.OnKeyUp((int)com.dorsaro.mivoro.PadKeyEvent.KEYCODE_BUTTON_A);
		pad.RemoveKeyAFuncHandle(second);
		NewGamePadHandle.OnKeyUp((int)com.dorsaro.mivoro.PadKeyEvent.KEYCODE_BUTTON_A);
		Assert.Equal(new[] { "second", "first" }, log);
	}
}

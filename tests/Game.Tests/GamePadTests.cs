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

	public GamePadTests()
	{
		var hud = new GameObject("MianFaceUI");
		face = hud.AddComponent<MianFaceUI>();
		skills = hud.AddComponent<MainFaceSkillCtrlIcon>();
		funcBt = Watch(hud.AddComponent<MainFaceFuncBt>().target);
		hud.AddComponent<MainPlayControl>();
		World.currentMap = null;
	}

	public void Dispose()
	{
		World.currentMap = null;
		NewGamePadKeyAHandle.GetInstance().KeyAFuncList.Clear();
	}

	[Fact]
	public void KeysSticksAndStatesReachTheHudActionsTheyName()
	{
		List<string> skillB = Watch(skills.skillIcons[2]), skillR2 = Watch(skills.skillIcons[3]);
		List<string> quest = Watch(face.questTrack), hp = Watch(face.hpItem);

		NewGamePadHandle.OnKeyUp((int)com.dorsaro.mivoro.PadKeyEvent.KEYCODE_BUTTON_B);
		NewGamePadHandle.OnKeyUp((int)com.dorsaro.mivoro.PadKeyEvent.KEYCODE_BUTTON_START);
		NewGamePadHandle.OnKeyUp((int)com.dorsaro.mivoro.PadKeyEvent.KEYCODE_BUTTON_L1); // only in a city
		NewGamePadHandle.OnKeyPressure((int)com.dorsaro.mivoro.PadKeyEvent.KEYCODE_BUTTON_L2, 0);
		NewGamePadHandle.OnKeyPressure((int)com.dorsaro.mivoro.PadKeyEvent.KEYCODE_BUTTON_L2, 0.01);
		NewGamePadHandle.OnKeyPressure((int)com.dorsaro.mivoro.PadKeyEvent.KEYCODE_BUTTON_R2, 1);
		NewGamePadHandle.OnKeyUp((int)com.dorsaro.mivoro.PadKeyEvent.KEYCODE_BUTTON_A);
		Assert.Equal(new[] { "click" }, skillB);
		Assert.False(face.funcObj.activeSelf);
		Assert.Empty(quest);
		Assert.Equal(new[] { "click" }, hp);
		Assert.Equal(new[] { "click" }, skillR2);
		Assert.Equal(new[] { "click" }, funcBt);

		World.currentMap = new MapReference { MapType = MapReference.CITY };
		NewGamePadHandle.OnKeyUp((int)com.dorsaro.mivoro.PadKeyEvent.KEYCODE_BUTTON_L1);
		Assert.Equal(new[] { "click" }, quest);

		NewGamePadHandle.OnRightStick(0.5f, -1f);
		Assert.Equal(new Vector2(0.5f, -1f), MainPlayControl.Instance.joyStick);
		NewGamePadHandle.OnStateEvent((int)com.dorsaro.mivoro.PadStateEvent.ACTION_DISCONNECT);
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
		World.currentMap = new MapReference { MapType = MapReference.CITY };
		NewGamePadHandle.OnKeyUp((int)com.dorsaro.mivoro.PadKeyEvent.KEYCODE_BUTTON_A);
		pad.RemoveKeyAFuncHandle(second);
		NewGamePadHandle.OnKeyUp((int)com.dorsaro.mivoro.PadKeyEvent.KEYCODE_BUTTON_A);
		Assert.Equal(new[] { "second", "first" }, log);
	}
}

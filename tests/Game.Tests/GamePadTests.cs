/*
 * Sends gamepad input in two ways and checks the HUD and player-control state it changes. The
 * first way sends JSON messages to the platform object that HeyShellUnity creates. The second
 * passes key codes straight to NewGamePadHandle.OnKeyUp. The constructor logs in so that
 * MianFaceUI.instance_ exists. The KeyA handle is a singleton that all tests share, so Dispose
 * empties its list.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class GamePadTests : SceneTest, System.IDisposable
{
	/// <summary>
	/// Adds its name to a shared log when the pad routes key A to it, so a test can see which
	/// registered shortcut ran and in what order.
	/// </summary>
	class Shortcut : IKeyAFunc
	{
		public readonly List<string> log;
		readonly string name;
		public Shortcut(List<string> log, string name) { this.log = log; this.name = name; }
		public void HandleKeyAPress() { log.Add(name); }
	}

	readonly MianFaceUI face;

	// the HUD the game makes when the player enters the world
	public GamePadTests()
	{
		Login(r => { });
		face = MianFaceUI.instance_;
	}

	public void Dispose()
	{
		// The list lives on a singleton, so shortcuts left over from one test would otherwise
		// receive key A in the next.
		NewGamePadKeyAHandle.GetInstance().KeyAFuncList.Clear();
	}

	[Fact]
	public void PadEventsSentToThePlatformObjectReachTheHudActionsTheyName()
	{
		GameObject platform = HeyShellUnity.CreateGameHeyShellObject().gameObject;
		platform.SendMessage("OnKeyUp", "{\"keyCode\":108,\"id\":1}"); // START: the function menu
		// START toggles the menu; the first press leaves it hidden and the second shows it.
		Assert.False(face.funcObj.activeSelf);
		platform.SendMessage("OnKeyUp", "{\"keyCode\":108,\"id\":1}");
		Assert.True(face.funcObj.activeSelf);

		platform.SendMessage("OnLeftStick", "{\"id\":1,\"x\":0.5,\"y\":-1}");
		Assert.Equal(new Vector2(0.5f, -1f), MainPlayControl.Instance.joyStick);
		platform.SendMessage("OnStateEvent", "{\"id\":1,\"state\":0}"); // disconnected
		// A state event with state 0 resets the stick to zero.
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
		NewGamePadHandle.OnKeyUp((int)com.dorsaro.mivoro.PadKeyEvent.KEYCODE_BUTTON_START);
		Assert.True(face.funcObj.activeSelf);

		NewGamePadHandle.OnKeyUp((int)com.dorsaro.mivoro.PadKeyEvent.KEYCODE_BUTTON_A); // outside a city: the function button
		Assert.Empty(log);
		// Logging in again with map 101 puts the player in a city, where key A goes to the
		// shortcut list. The newest shortcut gets it, and once that one is removed the earlier one
		// does.
		Login(r => Records.LoginResult.set_map(r, 101));
		NewGamePadHandle.OnKeyUp((int)com.dorsaro.mivoro.PadKeyEvent.KEYCODE_BUTTON_A);
		pad.RemoveKeyAFuncHandle(second);
		NewGamePadHandle.OnKeyUp((int)com.dorsaro.mivoro.PadKeyEvent.KEYCODE_BUTTON_A);
		Assert.Equal(new[] { "second", "first" }, log);
	}
}

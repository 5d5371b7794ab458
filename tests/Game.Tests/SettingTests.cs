/*
 * Checks the settings window against the static Setting values. The test opens the window, reads
 * the shown state, clicks its controls and checks the game objects each click changes. It then
 * calls LoadSetting to confirm that what the player switched was stored. It also checks that
 * returning to login asks for confirmation first and that ResetPos sends a BreakTrap frame. Each
 * test runs against its own temporary data folder, named by the GAME_DATA_PATH variable.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class SettingTests : LoopbackTest
{
	/// <summary>
	/// The Guid in "N" form gives every test instance its own folder, so no test reads settings
	/// another one saved.
	/// </summary>
	readonly string dataPath = Path.Combine(Path.GetTempPath(), "setting-test-" + Guid.NewGuid().ToString("N"));
	/// <summary>
	/// Field initializers run before the constructor body, so this captures the value from before
	/// the override below, which Dispose restores.
	/// </summary>
	readonly string oldDataPath = Environment.GetEnvironmentVariable("GAME_DATA_PATH");

	public SettingTests()
	{
		Environment.SetEnvironmentVariable("GAME_DATA_PATH", dataPath);
		// Setting is static and shared across tests, so each test starts from these values; the
		// window's initial checks (music checked, sound 0.6, quality box 1) depend on them.
		Setting.Pause = Setting.SoundPause = Setting.HideAllPlayer = false;
		Setting.Volume = 0.8f;
		Setting.SoundVolume = 0.6f;
		Setting.QualityLevel = 1;
	}

	public override void Dispose()
	{
		Environment.SetEnvironmentVariable("GAME_DATA_PATH", oldDataPath);
		Directory.Delete(dataPath, true);
		base.Dispose();
	}

	[Fact]
	public void SettingsWindowShowsTheSettingsAndSavesWhatThePlayerSwitches()
	{
		GameManager.CreateAudio();
		GameObject music = GameObject.FindGameObjectWithTag("music");

		GameObject wnd = SettingUI.OpenSettingUI();
		// The window OpenSettingUI returns must be the same object the window control hands back
		// for that id, not a second copy.
		Assert.Same(wnd, WindowControl.ShowWindowWithCheckCoExist(36, true, true, true));
		SettingUI ui = wnd.GetComponent<SettingUI>();
		Assert.True(ui.musiccheck.isChecked);
		Assert.Equal(0.6f, ui.sound.sliderValue);
		Assert.True(ui.QualityLevelCkeck[1].isChecked);
		Engine.Tick();
		// the scene's main camera, as the start makes it (no frame runs after: its launcher downloads nothing)
		Program.FirstScene();

		// Turning music off sets Pause, stops the tagged music object made by CreateAudio, and
		// disables the music button.
		ui.musiccheck.SendMessage("OnClick");
		Assert.True(Setting.Pause);
		Assert.False(music.audio.isPlaying);
		Assert.False(ui.musicbtn.GetComponent<UIButton>().isEnabled);
		// The slider is set directly, not clicked; the 0.25 read back after LoadSetting shows the
		// slider value is what gets stored.
		ui.sound.sliderValue = 0.25f;
		ui.HidePlay.SendMessage("OnClick");
		Assert.True(RoleObject.allPlayersHidden);
		// the quality boxes: one checked at a time, each setting the quality
		ui.QualityLevelCkeck[2].SendMessage("OnClick");
		// The camera mask is compared as an exact value, so any change to the layers a quality
		// level culls fails here.
		Assert.Equal((2, -2049), (Setting.QualityLevel, Camera.mainCamera.cullingMask));
		ui.QualityLevelCkeck[1].SendMessage("OnClick");
		Assert.Equal(1, Setting.QualityLevel);
		ui.QualityLevelCkeck[0].SendMessage("OnClick");
		// Only the last box clicked stays checked.
		Assert.Equal(new[] { true, false, false }, Array.ConvertAll(ui.QualityLevelCkeck, box => box.isChecked));
		Assert.Equal(-34817, Camera.mainCamera.cullingMask);
		Assert.Equal(1, RoleObject.optimizedRoleCount);
		wnd.SendMessage("Close");
		Assert.False(wnd.activeSelf);

		// the next start reads them back
		Setting.Pause = Setting.HideAllPlayer = false;
		Setting.SoundVolume = 1f;
		Setting.QualityLevel = 2;
		Setting.LoadSetting();
		Assert.True(Setting.Pause && Setting.HideAllPlayer);
		Assert.Equal(0.25f, Setting.SoundVolume);
		Assert.Equal(0, Setting.QualityLevel);
		Assert.Equal(0.8f, Setting.Volume);
	}

	[Fact]
	public void ReturningAsksFirstAndResetPosSendsBreakTrap()
	{
		GameObject wnd = SettingUI.OpenSettingUI();
		wnd.SendMessage("GotoLogin");
		CommonMsgBoxUI box = GameObject.Find("CommonMsgBoxUI").GetComponent<CommonMsgBoxUI>();
		Assert.Equal(ErrorCodes.GetText(ErrorCodes.GAME_SETTING), box.titleLabel.text);
		Assert.Equal(ErrorCodes.GetText(ErrorCodes.SIGN_IS_RETURN_LOGIN), box.contentLabel.text);
		box.secondButton.SendMessage("OnClick");
		// The confirm box is gone from the active objects only after a frame has run.
		Engine.Tick();
		Assert.Null(GameObject.Find("CommonMsgBoxUI"));

		Connect();
		wnd.SendMessage("ResetPos");
		var frame = new byte[6];
		// ReadExactly blocks until all six bytes arrive, so a missing send hangs or fails here
		// rather than passing.
		stream.ReadExactly(frame, 0, 6);
		Assert.Equal(new byte[] { 0, 0, 0, 0, 0, (byte)Proto.Msg.Id.BreakTrap }, frame);
		// The window hides itself once the reset is sent.
		Assert.False(wnd.activeSelf);
	}
}

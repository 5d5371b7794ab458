using System.Collections;
using UnityEngine;

/// <summary>
/// 异步加载: the game's start after the launcher, a step a frame: the language files and the config,
/// then the game's lasting object and the platform's set-up; once the platform is set up the login
/// screen opens with the platform's login.
/// </summary>
public static class AsyncLevelLoader
{
	public static void BeginGameInitialization()
	{
		XYCoroutineEngine.Execute(Initialize());
	}

	static IEnumerator Initialize()
	{
		yield return null;
		Global.LoadConfig();
		yield return null;
		new GameObject("GameManager").AddComponent<GameManager>();
		GamePL.OnInit(OnPlatformSetup);
	}

	/// <summary>The platform may report its set-up more than once (HeyShell: at once and when the SDK answers).</summary>
	static void OnPlatformSetup(bool success)
	{
		if (!success || GameLoginUI.instance_ != null)
			return;
		new GameObject("GameLoginUI").AddComponent<GameLoginUI>();
		GamePL.OnSetupLogin();
	}
}

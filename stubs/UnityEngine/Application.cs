// Stand-in for UnityEngine.Application: an Android build; the data folders come from settings.
using System;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

	public static class Application
	{
		public static bool isPlaying = true;
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static int targetFrameRate = -1;
		/// <summary>Set by Quit; the host stops its frame loop on it.</summary>
		public static bool quitRequested;

		/// <summary>The game's writable folder: $GAME_DATA_PATH, else ./data.</summary>
		public static string persistentDataPath
		{
			get
			{
				string p = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
				p = Path.GetFullPath(string.IsNullOrEmpty(p) ? "data" : p);
				Directory.CreateDirectory(p);
				return p;
			}
		}

		/// <summary>$GAME_STREAMING_ASSETS, else the nearest folder StreamingAssets above the program.</summary>
		public static string streamingAssetsPath
		{
			get
			{
				string p = Environment.GetEnvironmentVariable("GAME_STREAMING_ASSETS");
				if (!string.IsNullOrEmpty(p))
					return Path.GetFullPath(p);
				for (var d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
					if (Directory.Exists(Path.Combine(d.FullName, "StreamingAssets")))
						return Path.Combine(d.FullName, "StreamingAssets");
				return Path.GetFullPath("StreamingAssets");
			}
		}

		public static void Quit() { Debug.Log("Application.Quit"); quitRequested = true; }

		/// <summary>What builds each scene of the build (no scenes are written): the host sets them.</summary>
		public static Action[] levels = new Action[0];
		/// <summary>Every object goes, as at a restart (this stand-in keeps none across it), then the scene is built.</summary>
		public static void LoadLevel(int index) { Engine.Reset(); levels[index](); }
	}
}

// Stand-in for the Google Play expansion-file plugin on an Android phone: the expansion files live in
// <external storage>/Android/obb/<package>/, the external storage being the game's data folder
// (Application.persistentDataPath). There is no Google Play store here to fetch them from.
using System.IO;
using com.unity3d.player;
using UnityEngine;

public static class GooglePlayDownloader
{
	const int VersionCode = 1;

	public static bool RunningOnAndroid()
	{
		return Application.platform == RuntimePlatform.Android;
	}

	public static string GetExpansionFilePath()
	{
		return Path.Combine(Application.persistentDataPath, "Android", "obb", UnityPlayer.currentActivity.getPackageName());
	}

	public static string GetMainOBBName()
	{
		return "main." + VersionCode + "." + UnityPlayer.currentActivity.getPackageName() + ".obb";
	}

	/// <summary>The main expansion file's path, or null while it is not there.</summary>
	public static string GetMainOBBPath(string expansionPath)
	{
		string path = Path.Combine(expansionPath, GetMainOBBName());
		return File.Exists(path) ? path : null;
	}

	public static void FetchOBB()
	{
		Debug.LogError("GooglePlayDownloader: no Google Play store on this phone");
	}
}

using System.IO;
using UnityEngine;

/// <summary>
/// 资源管理: where the game's resources are read from.
/// </summary>
public static class ResourceManager
{
	/// <summary>The URL WWW reads the resource res/... from: the file in StreamingAssets.</summary>
	public static string GetResFullName(string name)
	{
		return "file://" + Path.Combine(Application.streamingAssetsPath, name);
	}

	/// <summary>Loads the sounds the game plays before they are needed; no sounds ship with this build.</summary>
	public static void PreloadAudio()
	{
	}
}

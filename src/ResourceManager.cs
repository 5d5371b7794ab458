using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// 资源管理: where the game's resources are read from, and the role objects already made, by look
/// (RoleObject.CreateGameObject adds each).
/// </summary>
public static class ResourceManager
{
	public static readonly Dictionary<int, GameObject> roleObjects = new Dictionary<int, GameObject>();

	/// <summary>The URL WWW reads the resource res/... from: the file in StreamingAssets.</summary>
	public static string GetResFullName(string name)
	{
		return "file://" + Path.Combine(Application.streamingAssetsPath, name);
	}

	/// <summary>Loads the sounds the game plays before they are needed; no sounds ship with this build.</summary>
	public static void PreloadAudio()
	{
	}

	/// <summary>
	/// 该外观的角色对象 (null when none was made; a destroyed one tests false)
	/// </summary>
	public static GameObject GetRoleObject(int apprId)
	{
		GameObject go;
		roleObjects.TryGetValue(apprId, out go);
		return go;
	}
}

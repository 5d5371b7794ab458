using UnityEngine;

/// <summary>
/// 界面工具: an icon file "Atlas/Sprite" names a sprite in an atlas (a file without '/' is a
/// sprite name alone); the shared text colours.
/// </summary>
public static class UIManager
{
	const string AtlasPath = "UI/Atlas/";

	public static Color32 color_1 = new Color32(255, 210, 0, 255);		// 金色: lit stars
	public static Color32 color_9 = new Color32(150, 150, 150, 255);	// 灰色: locked
	public static Color32 color_E = new Color32(255, 255, 255, 255);	// 白色: open

	public static string Getatlaname(string iconFile)
	{
		int i = iconFile.LastIndexOf('/');
		return i < 0 ? "" : iconFile.Substring(0, i);
	}

	public static string GetUISprintname(string iconFile)
	{
		return iconFile.Substring(iconFile.LastIndexOf('/') + 1);
	}

	/// <summary>The atlas prefab's UIAtlas (a blank one on a placeholder prefab).</summary>
	public static UIAtlas GetUIAtlas(string atlasName)
	{
		GameObject prefab = (GameObject)Resources.Load(AtlasPath + atlasName);
		return prefab.GetComponent<UIAtlas>() ?? prefab.AddComponent<UIAtlas>();
	}
}

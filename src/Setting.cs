using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>
/// 游戏设置: the player's settings, kept in setting.txt in the game's data folder, one line
/// "Name=value" a setting. LoadSetting reads them at the start (a setting not in the file keeps its
/// default); SaveLoginDate writes them all.
/// </summary>
public static class Setting
{
	public static bool Pause;				// 音乐关
	public static float Volume = 1f;		// 音乐音量
	public static bool SoundPause;			// 音效关
	public static float SoundVolume = 1f;	// 音效音量
	public static bool HideAllPlayer;		// 隐藏其他玩家
	public static int QualityLevel = 2;		// 画质: 0 低, 1 中, 2 高

	static string FilePath { get { return Path.Combine(Application.persistentDataPath, "setting.txt"); } }

	public static void LoadSetting()
	{
		if (!File.Exists(FilePath))
			return;
		foreach (string line in File.ReadAllLines(FilePath))
		{
			string[] kv = line.Split('=');
			FieldInfo f = kv.Length == 2 ? typeof(Setting).GetField(kv[0]) : null;
			if (f != null)
				f.SetValue(null, Convert.ChangeType(kv[1], f.FieldType, CultureInfo.InvariantCulture));
		}
	}

	public static void SaveLoginDate()
	{
		FieldInfo[] fields = typeof(Setting).GetFields(BindingFlags.Public | BindingFlags.Static);
		File.WriteAllLines(FilePath, Array.ConvertAll(fields, f => f.Name + "=" + Convert.ToString(f.GetValue(null), CultureInfo.InvariantCulture)));
	}
}

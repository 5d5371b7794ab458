using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 全局函数: helpers every part calls.
/// </summary>
public static class GlobalFun
{
	/// <summary>
	/// Decodes a resource the client ships encrypted (res/TXT/EditionType.txt). The decoding is not part
	/// of this build: nothing is decoded, and the caller's error handling goes on without the resource.
	/// </summary>
	public static string Decrypto(string text)
	{
		throw new NotSupportedException("GlobalFun.Decrypto: encrypted resources are not decoded in this build");
	}

	/// <summary>The text without the byte order mark(s) a file may start with.</summary>
	public static string TrimBOM(string text)
	{
		return text.TrimStart('\uFEFF');
	}

	/// <summary>重启游戏: the game starts again from its first scene (after the expansion file arrived).</summary>
	public static void RestartApp()
	{
		Application.LoadLevel(0);
	}

	static readonly Random random_ = new Random();

	/// <summary>This machine's clock in seconds (since 1970).</summary>
	public static long GetSecondTimestamp()
	{
		return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
	}

	/// <summary>The server's clock in seconds (XYTime.ServerTick).</summary>
	public static long GetServerNowSecond()
	{
		return XYTime.ServerTick;
	}

	/// <summary>Shuffles the list in place.</summary>
	public static void RandSortArray(List<int> list)
	{
		for (int i = list.Count - 1; i > 0; i--)
		{
			int j = random_.Next(i + 1);
			int t = list[i];
			list[i] = list[j];
			list[j] = t;
		}
	}

	/// <summary>
	/// 品阶名: 3 gives "三阶" (Chinese numerals, 0..99), or "3阶" when zh is false.
	/// </summary>
	public static string getQualityLevelZh(int level, bool zh = true)
	{
		if (!zh)
			return level + "阶";
		return XYIntegerToChinese.General.Execute(level) + "阶";
	}

	/// <summary>美术字: the number as the art font's label shows it (its glyphs are the digits).</summary>
	public static string ToArtWorld(int number)
	{
		return number.ToString();
	}

	/// <summary>The camp's name (GetSpecielCampName) in its colour, as chat writes it.</summary>
	public static string GetCampColorName(int camp)
	{
		return "[" + campColors[camp] + "]" + GetSpecielCampName(camp) + "[-]";
	}

	static readonly string[] campColors = { "00ff00", "0096ff", "ff0000" };

	/// <summary>
	/// 文字的换行数
	/// </summary>
	public static int stringLineBreakCount(string text)
	{
		return text.Split('\n').Length - 1;
	}

	/// <summary>
	/// 数量的显示: up to 9999 as it is, then in 万 (12345 gives "1万").
	/// </summary>
	public static string CountFormat(int count)
	{
		return count < 10000 ? count.ToString() : count / 10000 + "万";
	}

	/// <summary>Sizes a background collider to size, from the top-left corner: it grows right and down.</summary>
	public static void AdjustBgColliderSize(BoxCollider collider, Vector3 size)
	{
		collider.size = new Vector3(size.x, size.y, collider.size.z);
		collider.center = new Vector3(size.x / 2, -size.y / 2, collider.center.z);
	}

	/// <summary>阵营名 of camp 0..2 (HeroFaction: 蜀, 魏, 吴); empty for another.</summary>
	public static string GetSpecielCampName(int camp)
	{
		return camp >= 0 && camp <= 2 ? ErrorCodes.GetText(ErrorCodes.CAMP_SHU + camp) : string.Empty;
	}
}

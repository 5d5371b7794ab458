using System;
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
}

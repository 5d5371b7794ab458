using System.IO;
using UnityEngine;

/// <summary>
/// 目录: the game's folders; Init makes its writable folder (Application.persistentDataPath) at the start.
/// </summary>
public static class XYDirectory
{
	public static void Init()
	{
		Directory.CreateDirectory(Application.persistentDataPath);
	}
}

using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// 服务器: one game server of the server list, StreamingAssets/serverlist.txt (UTF-8, tab-separated,
/// a header line, then one server a line: ServerID, Name, Address, Port).
/// </summary>
public class ServerItem
{
	public int ServerID;
	public string Name;
	public string Address;
	public ushort Port;

	public static List<ServerItem> LoadList()
	{
		List<ServerItem> list = new List<ServerItem>();
		string[] lines = File.ReadAllLines(Path.Combine(Application.streamingAssetsPath, "serverlist.txt"));
		for (int i = 1; i < lines.Length; i++)
		{
			string[] f = lines[i].Split('\t');
			if (f.Length >= 4)
				list.Add(new ServerItem { ServerID = int.Parse(f[0]), Name = f[1], Address = f[2], Port = ushort.Parse(f[3]) });
		}
		return list;
	}
}

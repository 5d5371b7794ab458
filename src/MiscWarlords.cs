using System;

/// <summary>
/// 群雄逐鹿配置查询 (GameConfig.warlords_config)
/// </summary>
public static class MiscWarlords
{
	/// <summary>
	/// 战场的序号 (0 low, 1 middle, 2 high) of a battlefield map, -1 for another map.
	/// </summary>
	public static int GetIndexByMapId(int mapId)
	{
		int[] maps = Global.config.warlords_config.MapIDs;
		return maps == null ? -1 : Array.IndexOf(maps, mapId);
	}
}

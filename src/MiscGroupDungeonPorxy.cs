using System;

/// <summary>
/// 炼狱配置查询 (GameConfig.group_dungeon_config): the gather items, each counted in its slot.
/// </summary>
public static class MiscGroupDungeonPorxy
{
	public static int GetGatherItemCount()
	{
		int[] items = Global.config.group_dungeon_config.GatherItems;
		return items == null ? 0 : items.Length;
	}

	/// <summary>
	/// The slot of a gather item, -1 for an item that is not one.
	/// </summary>
	public static int GetItemIndex(int itemId)
	{
		int[] items = Global.config.group_dungeon_config.GatherItems;
		return items == null ? -1 : Array.IndexOf(items, itemId);
	}
}

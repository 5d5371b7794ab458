using System.Collections.Generic;

/// <summary>
/// 世界BOSS排行: the rank list the server sent, kept for the rank screen until it shows them.
/// </summary>
public class WorldBossRankListUI
{
	public class Item
	{
		public int rank;
		public string name;
		public int score;
	}

	public static readonly List<Item> preItems = new List<Item>();

	public static void ClearPreItem()
	{
		preItems.Clear();
	}

	public static void preLoadItem(int rank, string name, int score)
	{
		preItems.Add(new Item { rank = rank, name = name, score = score });
	}
}

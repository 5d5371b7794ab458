using System.Collections.Generic;

/// <summary>
/// 功能开放: the game functions (by id) the player has opened, and the quest that opens a
/// function where a quest does. Both are filled from the player's data and the tables.
/// </summary>
public class FuncOpenDefine
{
	// 功能的编号
	public static class Func
	{
		public const int SOUL = 10;	// 战魂
	}

	public static readonly HashSet<int> openFuncs = new HashSet<int>();
	public static readonly Dictionary<int, QuestReference> openQuests = new Dictionary<int, QuestReference>();

	public static bool IsOpen(int func)
	{
		return openFuncs.Contains(func);
	}

	/// <summary>
	/// 开放该功能的任务 (null: no quest opens it)
	/// </summary>
	public static QuestReference GetOpenQuest(int func)
	{
		QuestReference quest;
		openQuests.TryGetValue(func, out quest);
		return quest;
	}
}

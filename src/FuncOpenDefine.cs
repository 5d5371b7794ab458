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

	/// <summary>
	/// 进入游戏: every function is closed until the server's FuncOpen opens it; the quests that open
	/// functions come from the table (res/table/FuncOpenReference.xml).
	/// </summary>
	public static void OnEnterGame()
	{
		openFuncs.Clear();
		openQuests.Clear();
		Global.funcopen_mgr.ForEach(r => openQuests[r.ID] = Global.quest_mgr.GetReference(r.Quest));
	}

	/// <summary>
	/// 功能开放 (FuncOpen): the functions the player has opened, at login and when one opens.
	/// </summary>
	public static void OnFuncOpen(System.IntPtr record)
	{
		for (int i = 0; i < Proto.FuncOpen.size_func(record); i++)
			openFuncs.Add(Proto.FuncOpen.get_func(record, i));
	}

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

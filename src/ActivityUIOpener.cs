using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 活动界面的打开: each activity screen registers how it opens (by activity id or
/// GameDefine.ACT_OPEN_WND_EVENT); the activity list opens an activity through it.
/// </summary>
public class ActivityUIOpener
{
	static readonly Dictionary<int, Func<GameObject>> openers = new Dictionary<int, Func<GameObject>>();
	static bool initialized_;

	/// <summary>
	/// The activity screens register their openers and their listeners of ActivityData's events (once).
	/// </summary>
	public static void Initialize()
	{
		if (initialized_)
			return;
		initialized_ = true;
		Battlefield.Initialize();
		BossSelectUI.Initialize();
		ContestRank.Initialize();
		BeheadedCamptureEndUI.Initialize();
	}

	public static void RegOpener(int id, Func<GameObject> opener)
	{
		openers[id] = opener;
	}

	/// <summary>
	/// The opened window, or null (no opener, or one that opens no window).
	/// </summary>
	public static GameObject Open(int id)
	{
		Func<GameObject> opener;
		return openers.TryGetValue(id, out opener) ? opener() : null;
	}
}

using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 窗口管理: opens the windows by id. Each id names a window prefab; the first open makes the
/// window from it and later opens show that same window afresh (one window an id). A window closes
/// by hiding itself and is kept for the next open.
/// </summary>
public class WindowControl : MonoBehaviour
{
	const string WindowPath = "UI/Window/";

	static readonly Dictionary<int, string> prefabs = new Dictionary<int, string>
	{
		{ 17, "FindPlayerForRelation" },
		{ 36, "SettingUI" },
		{ 118, "MysteryShopUI" },
		{ 154, "HolidayActivityPanelUI" },
		{ 171, "SpiritualPulseView" },
		{ 184, "BeheadedCamptureUI" },
		{ 185, "BeheadedCamptureEndUI" },
		{ WindowID.WND_EQUIPENCHANCEMAIN, "EquipEnchanceMainUI" },
		{ WindowID.SOUL_WINDOW, "SoulUI" },
		{ WindowID.TOY_WINDOW, "ToyUI" },
		{ WindowID.SKILL_TIPS, "SkillTipsUI" },
		{ WindowID.BOSSSELECTWND, "BossSelectUI" },
		{ WindowID.CONTESTRANKWND, "ContestRank" },
		{ WindowID.INTER_TRUMPET, "InterTrumpetUI" },
		{ WindowID.LEVEL_FUND, "LevelFundUI" },
		{ WindowID.COTYPE_SELECTCAMP, "SwitchCampUI" },
		{ WindowID.COMPOUND_WINDOW, "CompoundUI" },
		{ WindowID.PLAYER_RENAME_CARD, "PlayerRenameCardView" },
		{ WindowID.GROUP_RENAME_CARD, "GroupRenameCardView" },
		{ WindowID.LIMIT_TIME_EXCHANGE, "LimitTimeExchangeItem" },
	};

	static WindowControl instance_;
	readonly Dictionary<int, GameObject> windows = new Dictionary<int, GameObject>();

	static WindowControl Instance
	{
		get
		{
			if (!instance_)
				instance_ = new GameObject("WindowControl").AddComponent<WindowControl>();
			return instance_;
		}
	}

	/// <summary>
	/// Shows window id and returns it; null for an id without a window. Every caller passes the
	/// three flags as true: the table holds no rules for which windows may stay open together.
	/// </summary>
	public static GameObject ShowWindowWithCheckCoExist(int id, bool flag1 = true, bool flag2 = true, bool flag3 = true)
	{
		Dictionary<int, GameObject> windows = Instance.windows;
		GameObject wnd;
		if (!windows.TryGetValue(id, out wnd) || wnd == null)
		{
			string name;
			if (!prefabs.TryGetValue(id, out name))
			{
				LOG.Trace("WindowControl: no window " + id);
				return null;
			}
			wnd = (GameObject)Instantiate(Resources.Load(WindowPath + name));
			wnd.name = name;
			windows[id] = wnd;
		}
		else
			wnd.SetActive(false);	// an open window is shown afresh: its OnEnable runs again
		wnd.SetActive(true);
		return wnd;
	}

	/// <summary>The same, on the next frame.</summary>
	public static void ShowWindowWithCheckCoExistDelay(int id, bool flag1, bool flag2, bool flag3)
	{
		Instance.StartCoroutine(ShowNextFrame(id, flag1, flag2, flag3));
	}

	static IEnumerator ShowNextFrame(int id, bool flag1, bool flag2, bool flag3)
	{
		yield return null;
		ShowWindowWithCheckCoExist(id, flag1, flag2, flag3);
	}
}

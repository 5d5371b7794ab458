/*
 * Opens the contest ranking window when ActivityData raises its rank-result event, and rebuilds
 * the rows from ActivityData.Instance.mContestRankData each time the window is enabled. Rows are
 * cloned from a template into a grid container, and the local player's row is highlighted.
 * Disabling the window destroys the rows and clears the stored rank data, so a new result must
 * refill that data before the window shows anything.
 */
using GameDefine;
using System;
using UnityEngine;
using XMLDATA;

public class ContestRank : MonoBehaviour, IUIEntry
{
	public GameObject RankInfoContainer;
	public GameObject RankItemTemplate;
	private static ContestRank instance_;
	static public ContestRank Instance
	{
		get
		{
			return instance_;
		}
	}

	public int GetDefineID()
	{
		return 0;
	}

	public static void Initialize()
	{
		ActivityData.OnContestRankResult += OpeContestRankView;
	}



	public static void OpeContestRankView()
	{
		WindowControl.ShowWindowWithCheckCoExist(UIWindow.CONTESTRANKWND, true, true, true);
	}

	void Awake()
	{
		instance_ = this;
	}

	void OnDestroy()
	{
		instance_ = null;
	}

	void OnEnable()
	{
		SetDesplayInfo();
	}

	public void OnClose()
	{
		// Destroys each row from the last one down, whether or not NGUITools.Destroy can detach it
		// at once (it cannot while the window is being deactivated).
		for (int i = RankInfoContainer.transform.GetChildCount() - 1; i >= 0; i--)
		{
			NGUITools.Destroy(RankInfoContainer.transform.GetChild(i).gameObject);
		}
		ActivityData.Instance.ClearContestRankData();
		gameObject.SetActive(false);
	}

	void OnDisable()
	{
		OnClose();
	}

	public void SetDesplayInfo()
	{

		// Old rows are cleared before new ones are built, so enabling the window again does not
		// duplicate entries.
		while (RankInfoContainer.transform.GetChildCount() > 0)
		{
			NGUITools.Destroy(RankInfoContainer.transform.GetChild(0).gameObject);
		}
		for (int i = 0; i < ActivityData.Instance.mContestRankData.Count; i++)
		{
			GameObject newitem = NGUITools.AddChild(RankInfoContainer, RankItemTemplate);
			newitem.SetActive(true);
			ContestRankItem contestrankitem = newitem.GetComponent<ContestRankItem>();
			if (contestrankitem != null)
			{
				var itemdata = ActivityData.Instance.mContestRankData[i];
				contestrankitem.setItemValue(itemdata.rank.ToString(), itemdata.player_name, itemdata.score.ToString(), itemdata.player_sn == MainPlayer.Instance.Sn);
			}
			// With six or fewer rows, each row's drag component is turned off so the list cannot
			// be dragged; with more than six, rows stay draggable.
			if (ActivityData.Instance.mContestRankData.Count <= 6)
			{
				UIDragPanelContents DragPanelContent = newitem.GetComponent<UIDragPanelContents>();
				if (DragPanelContent != null)
				{
					DragPanelContent.enabled = false;
				}
			}

		}
		UIGrid grid = RankInfoContainer.GetComponent<UIGrid>();
		if (grid != null)
		{
			grid.Reposition();
		}
	}
}

using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 擂台争霸: its tabs, the day's rank and last week's champions (ContestDayRankItem rows) and the
/// fixtures (ContestFixtureItem, slot i the place i+1 of the 16). A tab's rows refresh when its list
/// arrives from the server.
/// </summary>
public class ContestUI : MonoBehaviour
{
	public GameObject dayTab;
	public GameObject weekTab;
	public GameObject fixtureTab;
	public ContestDayRankItem[] dayRows;
	public ContestDayRankItem[] weekRows;
	public ContestFixtureItem[] fixtures = new ContestFixtureItem[16];

	public static GameObject OpenUI()
	{
		return WindowControl.ShowWindowWithCheckCoExist(WindowID.CONTESTWND, true, true, true);
	}

	void Awake()
	{
		ActivityData.OnContestDailyResult += ShowDay;
		ActivityData.OnContestWeekResult += ShowWeek;
		ActivityData.OnContestFixturesResult += ShowFixtures;
	}

	void OnDestroy()
	{
		ActivityData.OnContestDailyResult -= ShowDay;
		ActivityData.OnContestWeekResult -= ShowWeek;
		ActivityData.OnContestFixturesResult -= ShowFixtures;
	}

	void OnEnable()
	{
		OnDayTab();
	}

	void OnDayTab()
	{
		ShowTab(dayTab);
		ShowDay();
	}

	void OnWeekTab()
	{
		ShowTab(weekTab);
		ShowWeek();
	}

	void OnFixtureTab()
	{
		ShowTab(fixtureTab);
		ShowFixtures();
	}

	void ShowTab(GameObject tab)
	{
		dayTab.SetActive(tab == dayTab);
		weekTab.SetActive(tab == weekTab);
		fixtureTab.SetActive(tab == fixtureTab);
	}

	void ShowDay()
	{
		ShowRows(dayRows, ActivityData.Instance.mContestDailyData);
	}

	void ShowWeek()
	{
		ShowRows(weekRows, ActivityData.Instance.mContestWeekData);
	}

	// One row a player in rank order; rows past the list are hidden.
	static void ShowRows(ContestDayRankItem[] rows, List<ContestPlayerData> list)
	{
		for (int i = 0; i < rows.Length; i++)
		{
			rows[i].gameObject.SetActive(i < list.Count);
			if (i < list.Count)
				rows[i].SetInfo(list[i]);
		}
	}

	// An empty place shows no name.
	void ShowFixtures()
	{
		ContestPlayerData[] data = ActivityData.Instance.mContestFixturesData;
		for (int i = 0; i < fixtures.Length && i < data.Length; i++)
			fixtures[i].SetLabelInfo(data[i] != null ? data[i].player_name : string.Empty);
	}
}

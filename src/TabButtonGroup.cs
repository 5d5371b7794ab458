using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 标签页组: tabs[i] shows panels[i]. Setting selectedTabName checks that tab and shows its panel
/// (no OnBefore/OnAfterSelectedCheckBox); a tab the player checks is shown on the next frame, the
/// other tabs unchecked and their panels hidden.
/// </summary>
public class TabButtonGroup : MonoBehaviour
{
	public List<UITabCheckbox> tabs;
	public List<GameObject> panels;
	string selected_;

	public string selectedTabName
	{
		get { return selected_; }
		set
		{
			selected_ = value;
			// the old panel is hidden before the new one shows
			for (int pass = 0; pass < 2; pass++)
				for (int i = 0; i < tabs.Count; i++)
					if ((tabs[i].tabName == value) == (pass == 1))
					{
						tabs[i].isChecked = pass == 1;
						panels[i].SetActive(pass == 1);
					}
		}
	}

	void Update()
	{
		foreach (UITabCheckbox tab in tabs)
			if (tab.isChecked && tab.tabName != selected_)
			{
				selectedTabName = tab.tabName;
				return;
			}
	}
}

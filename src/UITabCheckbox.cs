using UnityEngine;

/// <summary>
/// 标签页复选框: a checkbox for one tab. A click on an unchecked tab first sends
/// OnBeforeSelectedCheckBox(this) to eventReceiver; a receiver that sets Cancel keeps the current
/// tab. Otherwise the tab is checked and OnAfterSelectedCheckBox(this) follows.
/// </summary>
public class UITabCheckbox : UICheckbox
{
	public string tabName;
	[System.NonSerialized]
	public bool Cancel;

	void OnClick()
	{
		if (!enabled || isChecked)
			return;
		Cancel = false;
		eventReceiver.SendMessage("OnBeforeSelectedCheckBox", this, SendMessageOptions.DontRequireReceiver);
		if (Cancel)
			return;
		isChecked = true;
		eventReceiver.SendMessage("OnAfterSelectedCheckBox", this, SendMessageOptions.DontRequireReceiver);
	}
}

/*
 * Tracks a list of tab checkboxes and reports which are checked: setting selectedName checks every
 * box with that name, then UpdateGroup sends each checked box's name to eventReceiver through
 * SendMessage under functionName, and ChangedHandler reruns the same report.
 */
using UnityEngine;
using System.Collections.Generic;

// Update a list of tab checkboxes to contain the correct value(only one is checked, etc...)
public class ButtonGroup : MonoBehaviour
{
	public GameObject eventReceiver;
	public List<UITabCheckbox> buttons = new List<UITabCheckbox>();
	public string functionName = "OnActivate";
	
	void Start()
	{
	}
	
	public string selectedName
	{
		set
		{
			for (int i = 0, imax = buttons.Count; i < imax; ++i) {
				UITabCheckbox btn = buttons[i];
				if (btn.name == value)
				{
					btn.startsChecked = true;
					btn.isChecked = true;
				}
			}
			UpdateGroup();
		}
	}
	
	public void UpdateGroup()
	{
		for (int i = 0, imax = buttons.Count; i < imax; ++i) {
			UITabCheckbox btn = buttons[i];
			if (btn.isChecked)
			{
				eventReceiver.SendMessage(functionName, btn.name, SendMessageOptions.DontRequireReceiver);
			}
		}
	}
	
	public void ChangedHandler()
	{
		UpdateGroup();
	}
	
	void Update()
	{
	}
}

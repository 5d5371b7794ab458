// Stands in for NGUI's UIPopupList: the items, the selection, and the message functionName(selection)
// sent to eventReceiver (this object when none) when the selection changes. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class UIPopupList : MonoBehaviour
{
	public List<string> items = new List<string>();
	public string functionName = "OnSelectionChange";
	[SerializeField] Object mReceiver;	// Object: kept empty by the engine stand-in's placeholder filler
	[SerializeField] string mSelection;

	public GameObject eventReceiver { get { return (mReceiver as GameObject) ?? gameObject; } set { mReceiver = value; } }

	public string selection
	{
		get { return mSelection; }
		set
		{
			if (mSelection == value)
				return;
			mSelection = value;
			if (!string.IsNullOrEmpty(functionName))
				eventReceiver.SendMessage(functionName, mSelection, SendMessageOptions.DontRequireReceiver);
		}
	}
}

// Stands in for NGUI's UICheckbox: the checked state, the starting state applied at Start, a click
// toggling it, and the message functionName(isChecked) sent to eventReceiver (this object when none)
// on each change after Start; the boxes of one radioButtonRoot are a radio group. Nothing is drawn.
using UnityEngine;

public class UICheckbox : MonoBehaviour
{
	public bool startsChecked;
	public string functionName = "OnActivate";
	// Object, not GameObject: the engine stand-in fills null GameObject fields with blank children,
	// and a checkbox without a receiver speaks to its own object.
	[SerializeField] Object mReceiver;
	// Object too: the root of the radio group; checking one of its boxes unchecks the others, and a
	// checked one stays checked
	public Object radioButtonRoot;
	[SerializeField] bool mChecked;
	bool mStarted;

	public GameObject eventReceiver { get { return (mReceiver as GameObject) ?? gameObject; } set { mReceiver = value; } }

	/// <summary>Set before Start, it is the starting state and sends nothing.</summary>
	public bool isChecked
	{
		get { return mChecked; }
		set
		{
			if (!radioButtonRoot || value || !mStarted)
				Set(value);
		}
	}

	void Set(bool value)
	{
		if (!mStarted)
		{
			startsChecked = mChecked = value;
			return;
		}
		if (mChecked == value)
			return;
		if (value && radioButtonRoot)
			foreach (UICheckbox box in ((GameObject)radioButtonRoot).GetComponentsInChildren<UICheckbox>(true))
				if (box != this && box.radioButtonRoot == radioButtonRoot)
					box.Set(false);
		mChecked = value;
		if (!string.IsNullOrEmpty(functionName))
			eventReceiver.SendMessage(functionName, mChecked, SendMessageOptions.DontRequireReceiver);
	}

	void Start()
	{
		mStarted = true;
		mChecked = startsChecked;
	}

	void OnClick()
	{
		if (enabled)
			isChecked = !isChecked;
	}
}

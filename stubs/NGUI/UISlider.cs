// Stands in for NGUI's UISlider: the value (0..1) and the message functionName(value) sent to
// eventReceiver (this object when none) when it changes. Nothing is drawn.
using UnityEngine;

public class UISlider : MonoBehaviour
{
	public string functionName = "OnSliderChange";
	[SerializeField] Object mReceiver;	// Object: kept empty by the engine stand-in's placeholder filler
	[SerializeField] float mValue = 1f;

	public GameObject eventReceiver { get { return (mReceiver as GameObject) ?? gameObject; } set { mReceiver = value; } }

	public float sliderValue
	{
		get { return mValue; }
		set
		{
			float v = Mathf.Clamp01(value);
			if (v == mValue)
				return;
			mValue = v;
			if (!string.IsNullOrEmpty(functionName))
				eventReceiver.SendMessage(functionName, mValue, SendMessageOptions.DontRequireReceiver);
		}
	}
}

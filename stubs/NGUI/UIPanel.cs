// Stands in for NGUI's UIPanel, UIDraggablePanel and UIDragPanelContents: the clip rectangle, and a
// dragged panel's return to where it started (nothing is dragged or clipped: there is no screen).
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	public Vector4 clipRange;
}

[RequireComponent(typeof(UIPanel))]
public class UIDraggablePanel : MonoBehaviour
{
	Vector3 mStartPos;
	Vector4 mStartClip;

	public UIPanel panel { get { return GetComponent<UIPanel>(); } }

	void Awake()
	{
		mStartPos = transform.localPosition;
		mStartClip = panel.clipRange;
	}

	/// <summary>Scrolls the contents back to the start.</summary>
	public void ResetPos()
	{
		transform.localPosition = mStartPos;
		panel.clipRange = mStartClip;
	}

	public void Reset() { ResetPos(); }
}

/// <summary>Hands drags on a list row to its panel.</summary>
public class UIDragPanelContents : MonoBehaviour { }

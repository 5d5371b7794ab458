/*
 * On click, sets the target's active state to state, ignoring a missing target.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/Button Activate")]
public class UIButtonActivate : MonoBehaviour
{
	public GameObject target;
	public bool state = true;

	void OnClick ()
	{
		if (target != null) NGUITools.SetActive(target, state);
	}
}

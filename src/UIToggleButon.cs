using UnityEngine;

/// <summary>
/// 开关按钮: a click first sends OnBeforeToggled(this) to eventReceiver (its own object when none); a
/// receiver that sets Cancel keeps the state. Otherwise toggled flips and OnAfterToggled(this) follows.
/// </summary>
public class UIToggleButon : MonoBehaviour
{
	public int id;
	public UILabel label;
	public bool toggled;
	[System.NonSerialized]
	public bool Cancel;
	// Object, not GameObject, as UICheckbox's receiver: an unset one is not filled with a blank child
	[SerializeField] Object mReceiver;

	public GameObject eventReceiver { get { return (mReceiver as GameObject) ?? gameObject; } set { mReceiver = value; } }

	void OnClick()
	{
		Cancel = false;
		eventReceiver.SendMessage("OnBeforeToggled", this, SendMessageOptions.DontRequireReceiver);
		if (Cancel)
			return;
		toggled = !toggled;
		eventReceiver.SendMessage("OnAfterToggled", this, SendMessageOptions.DontRequireReceiver);
	}
}

using UnityEngine;

/// <summary>
/// This script allows you to bind button functionality to a key on the keyboard.
/// </summary>
[AddComponentMenu("Game/UI/Button Key Binding")]
public class UIButtonKeyBinding : MonoBehaviour
{
	/// <summary>
	/// Key that will trigger the OnClick() event.
	/// </summary>
	
	public KeyCode keyCode;

	/// <summary>
	/// Process the keyboard events.
	/// </summary>

	void Update ()
	{
		// Keys are ignored while a text input has focus, so typing never fires buttons.
		if (!UICamera.inputHasFocus)
		{
			if (keyCode == KeyCode.None) return;

			if (Input.GetKeyDown(keyCode))
			{
				SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
			}

			// On release, OnPress(false) is sent before OnClick, matching a normal click;
			// receivers are optional.
			if (Input.GetKeyUp(keyCode))
			{
				SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
				SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}

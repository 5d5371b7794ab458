// Stands in for the gamepad SDK: the key codes (Android's KeyEvent values) and connection states in
// its events, and the callbacks it delivers to the game's platform object by UnitySendMessage, each
// with a JSON event: {keyCode,id}, {keyCode,id,keyPressure}, {id,x,y}, {id,state}.
namespace com.dorsaro.mivoro
{
	public enum PadKeyEvent
	{
		KEYCODE_BACK = 4,
		KEYCODE_DPAD_UP = 19,
		KEYCODE_DPAD_DOWN = 20,
		KEYCODE_DPAD_LEFT = 21,
		KEYCODE_DPAD_RIGHT = 22,
		KEYCODE_BUTTON_A = 96,
		KEYCODE_BUTTON_B = 97,
		KEYCODE_BUTTON_X = 99,
		KEYCODE_BUTTON_Y = 100,
		KEYCODE_BUTTON_L1 = 102,
		KEYCODE_BUTTON_R1 = 103,
		KEYCODE_BUTTON_L2 = 104,
		KEYCODE_BUTTON_R2 = 105,
		KEYCODE_BUTTON_THUMBL = 106,
		KEYCODE_BUTTON_THUMBR = 107,
		KEYCODE_BUTTON_START = 108,
		KEYCODE_BUTTON_HELP = 259,		// Android's KEYCODE_HELP
		KEYCODE_BUTTON_KEYBOARD = 1000,	// the pad's own keyboard key (no Android code)
	}

	public enum PadStateEvent
	{
		ACTION_DISCONNECT = 0,
		ACTION_CONNECTED = 1,
	}
}

public interface INewGamePadSdk
{
	void OnKeyDown(string keyEvent);
	void OnKeyUp(string keyEvent);
	void OnKeyPressure(string keyPressureEvent);
	void OnLeftStick(string padMotionEvent);
	void OnRightStick(string padMotionEvent);
	void OnStateEvent(string padStateEvent);
}

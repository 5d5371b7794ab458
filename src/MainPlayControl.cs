using UnityEngine;

/// <summary>
/// 主角操控: the movement joystick: the direction (x, y each in -1..1) the player runs in, zero to
/// stand.
/// </summary>
public class MainPlayControl : MonoBehaviour
{
	public static MainPlayControl Instance;

	public Vector2 joyStick;

	void Awake()
	{
		Instance = this;
	}

	public void UpdateJoyStick(float x, float y)
	{
		joyStick = new Vector2(x, y);
	}
}

using UnityEngine;

/// <summary>
/// 游戏计时: the game's clock.
/// </summary>
public class GameTimer
{
	/// <summary>
	/// 游戏时间 in milliseconds (the frame clock)
	/// </summary>
	public static int mtime
	{
		get { return (int)(Time.time * 1000f); }
	}
}

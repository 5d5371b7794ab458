using UnityEngine;

/// <summary>
/// 倒计时: counts down from the seconds it was made with, in game time.
/// </summary>
public class CDObject
{
	readonly int seconds_;
	readonly float start_;

	public CDObject(int seconds)
	{
		seconds_ = seconds;
		start_ = Time.time;
	}

	/// <summary>
	/// 剩余秒数 (never below 0)
	/// </summary>
	public int remainSecond
	{
		get { return Mathf.Max(0, seconds_ - (int)(Time.time - start_)); }
	}

	/// <summary>
	/// 剩余毫秒 (never below 0)
	/// </summary>
	public float remain
	{
		get { return Mathf.Max(0f, (seconds_ - (Time.time - start_)) * 1000f); }
	}
}

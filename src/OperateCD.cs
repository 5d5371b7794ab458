using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 操作冷却: an operation under a key may run once in each cooldown window; calls inside the
/// window are refused.
/// </summary>
public class OperateCD
{
	static readonly Dictionary<string, float> lastTimes = new Dictionary<string, float>();

	/// <summary>
	/// True (and the window starts again) when no call under this key passed within ms milliseconds.
	/// </summary>
	public static bool IsOperate(string key, float ms)
	{
		float now = Time.time, last;
		// a clock that started again ends the window
		if (lastTimes.TryGetValue(key, out last) && now >= last && (now - last) * 1000f < ms)
			return false;
		lastTimes[key] = now;
		return true;
	}
}

using System;
using System.Collections.Generic;

/// <summary>
/// 全局函数: helpers every part calls.
/// </summary>
public static class GlobalFun
{
	static readonly Random random_ = new Random();

	/// <summary>This machine's clock in seconds (since 1970).</summary>
	public static long GetSecondTimestamp()
	{
		return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
	}

	/// <summary>The server's clock in seconds (XYTime.ServerTick).</summary>
	public static long GetServerNowSecond()
	{
		return XYTime.ServerTick;
	}

	/// <summary>Shuffles the list in place.</summary>
	public static void RandSortArray(List<int> list)
	{
		for (int i = list.Count - 1; i > 0; i--)
		{
			int j = random_.Next(i + 1);
			int t = list[i];
			list[i] = list[j];
			list[j] = t;
		}
	}
}

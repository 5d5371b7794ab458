using System;

/// <summary>
/// 服务器时间: the server's clock, kept as its offset from this machine's clock.
/// </summary>
public class XYTime
{
	static long offset_;

	/// <summary>
	/// 服务器时间 in seconds since 1970 (UTC); setting it sets the server's clock.
	/// </summary>
	public static uint ServerTick
	{
		get { return (uint)(DateTimeOffset.UtcNow.ToUnixTimeSeconds() + offset_); }
		set { offset_ = value - DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }
	}

	public static DateTime ServerTime
	{
		get { return DateTimeOffset.FromUnixTimeSeconds(ServerTick).LocalDateTime; }
	}

	/// <summary>
	/// 从某一时刻 (seconds, as ServerTick) 到服务器今天相隔的天数: 0 on that day itself.
	/// </summary>
	public static int CalcServerDaySpan(long tick)
	{
		return (ServerTime.Date - DateTimeOffset.FromUnixTimeSeconds(tick).LocalDateTime.Date).Days;
	}

	/// <summary>
	/// 倒计时 "分:秒", e.g. 125 -> "02:05".
	/// </summary>
	public static string GetCountDownMinuteStr(uint seconds)
	{
		return string.Format("{0:D2}:{1:D2}", seconds / 60, seconds % 60);
	}
}

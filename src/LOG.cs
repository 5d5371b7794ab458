using System;

/// <summary>
/// 日志: traces to the console; format arguments as string.Format takes them.
/// </summary>
public static class LOG
{
	public static void OpenConsole(string title)
	{
		Console.WriteLine("[" + title + "]");
	}

	public static void Trace(string format, params object[] args)
	{
		Console.WriteLine(args.Length == 0 ? format : string.Format(format, args));
	}

	public static void TraceGreen(string format, params object[] args)
	{
		Trace(format, args);
	}

	public static void TraceRed(string format, params object[] args)
	{
		Trace(format, args);
	}

	public static void Debug(string format, params object[] args)
	{
		Trace(format, args);
	}
}

/// <summary>
/// 日志: the game's log lines (to the console).
/// </summary>
public class LogManager
{
	public static void Log(string msg)
	{
		LOG.Trace(msg);
	}
}

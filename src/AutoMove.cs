/// <summary>
/// 自动寻路
/// </summary>
public class AutoMove
{
	// 寻路的目标: the map (-1: none yet) and the position there
	public static int targetMap = -1;
	public static float targetX, targetY;

	/// <summary>
	/// 自动寻路 to (x, y) on map mapId. The world that walks the path is not in this client's files:
	/// the destination is kept for it.
	/// </summary>
	public static void Goto(float x, float y, int mapId, bool flag)
	{
		targetMap = mapId;
		targetX = x;
		targetY = y;
		LOG.Trace("goto map {0} ({1}, {2})", mapId, x, y);
	}

	/// <summary>
	/// 寻路结果 (LanguageManager.ExportOther exports their names; none is defined yet)
	/// </summary>
	public class PathFinderResult
	{
	}
}

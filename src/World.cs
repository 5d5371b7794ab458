/// <summary>
/// 游戏世界: the map the player is in (null before the first map is entered).
/// </summary>
public class World
{
	public static MapReference currentMap;

	public static int currentMapRefid
	{
		get { return currentMap != null ? currentMap.ID : 0; }
	}

	/// <summary>
	/// 是否在主城
	/// </summary>
	public static bool IsCity()
	{
		return currentMap != null && currentMap.MapType == MapReference.CITY;
	}
}

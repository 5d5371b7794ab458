/// <summary>
/// 世界: the map the player is on.
/// </summary>
public class World
{
	/// <summary>Whether the player's map is a city; entering a map sets it.</summary>
	public static bool inCity;

	public static bool IsCity()
	{
		return inCity;
	}
}

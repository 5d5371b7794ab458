/// <summary>
/// 地图表的一行
/// </summary>
public class MapReference
{
	// 地图类型: 主城
	public const int CITY = 1;

	public int ID;
	public string Name;
	public int MapType;
}

/// <summary>
/// 天书表的一行 (Global.skybook_mgr)
/// </summary>
public class SkyBookReference
{
	public int ID;
	public string Name;
	public int Quality;
}

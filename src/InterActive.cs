/// <summary>
/// 社交界面: the tab (friends or block list) its title shows.
/// </summary>
public class InterActive
{
	public enum CheckButtonType
	{
		Friend,
		Black,
	}

	public static CheckButtonType title;

	public static void setTitle(CheckButtonType type)
	{
		title = type;
	}
}

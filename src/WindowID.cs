// The callers' other names for the window ids are this one class.
global using UIWindow = WindowID;
global using Window_ID = WindowID;
global using CoType = WindowID;
global using WINDOW_UI_ID = WindowID;

/// <summary>
/// 窗口ID: the ids of the windows that WindowControl opens (the callers write the others as
/// numbers: 17, 36, 118, 154, 171, 184, 185).
/// </summary>
public static class WindowID
{
	public const int WND_EQUIPENCHANCEMAIN = 40;
	public const int SOUL_WINDOW = 50;
	public const int TOY_WINDOW = 60;
	public const int SKILL_TIPS = 61;
	public const int BOSSSELECTWND = 140;
	public const int CONTESTRANKWND = 150;
	public const int INTER_TRUMPET = 160;
	public const int LEVEL_FUND = 170;
	public const int COTYPE_SELECTCAMP = 180;
	public const int COMPOUND_WINDOW = 41;
	public const int PLAYER_RENAME_CARD = 42;
	public const int GROUP_RENAME_CARD = 43;
	public const int LIMIT_TIME_EXCHANGE = 190;
}

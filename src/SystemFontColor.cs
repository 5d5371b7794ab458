namespace Games.GlobeDefine
{
	/// <summary>
	/// 系统提示的字色: indexes of GameMessgeUI.colors.
	/// </summary>
	public class SystemFontColor
	{
		public const int ERROR_COLOR_ID = 1;	// 红色
	}
}

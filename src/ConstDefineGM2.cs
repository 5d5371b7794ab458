namespace Games.GlobeDefine
{
	/// <summary>
	/// 界面常量
	/// </summary>
	public class ConstDefineGM2
	{
		// 中号字 (the prompts' default is 40)
		public const int MIDDLE_FONT_SIZE = 30;
	}
}

namespace Global_Define
{
	/// <summary>
	/// 界面功能的开放编号 (FuncOpenDefine.IsOpen)
	/// </summary>
	public class XYUIFuncOpen
	{
		public const int TOY = 12;
	}
}

namespace Global_Define
{
	/// <summary>
	/// 扩展数据的类型: the parts of the player's data that the server sends when asked, apart from
	/// the login (MainPlayer.TryGetExtData).
	/// </summary>
	public class XYExtDataType
	{
		// 主角的宠物: the pets (ToyArray)
		public const int EXTDATA_HERO = 1;
	}
}

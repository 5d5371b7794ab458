namespace ZalriLin
{
	/// <summary>
	/// 版本 (Global.edition_type) of the Vietnamese and Thai editions
	/// </summary>
	public class EDITION_TYPE
	{
		public const int VIET = 6;
		public const int THAI = 7;
	}
}

namespace Games.GlobeDefine
{
	/// <summary>
	/// 全局常量
	/// </summary>
	public class GlobeVar
	{
		// 装备洗练的开放等级
		public const int RANDOM_PROPERTY_NEED_LEVEL = 30;
	}
}

/// <summary>
/// 汉帝守卫战配置查询
/// </summary>
public static class MiscKingDefenceProxy
{
	/// <summary>
	/// Reads Global.config.king_defence on every access and caches nothing.
	/// </summary>
	public static KingDefenceConfig config
	{
		get { return Global.config.king_defence; }
	}
}

/// <summary>
/// 千里走单骑配置查询 (GameConfig.riding_alone)
/// </summary>
public static class MiscRidingProxy
{
	/// <summary>
	/// 某难度的最高关卡 (0 for a difficulty the config lacks)
	/// </summary>
	public static int GetMaxLevel(int type)
	{
		int[] levels = Global.config.riding_alone.MaxLevel;
		return levels != null && type >= 0 && type < levels.Length ? levels[type] : 0;
	}
}

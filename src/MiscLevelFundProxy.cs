/// <summary>
/// 等级基金: the funds on sale (from the config), the one the player bought, and what the screens
/// derive from them.
/// </summary>
public class MiscLevelFundProxy
{
	// 各种基金
	public static LevelFundInfo[] levelfundinfo;
	// 玩家买的基金 (null before a purchase)
	public static LevelFundInfo currentLevelFundInfo;
	// 未购买的玩家到这一级时, 基金图标不再显示
	public static int minLevelAward;

	/// <summary>
	/// 最高的基金类型
	/// </summary>
	public static int maxLevelFundInfoType
	{
		get
		{
			int max = 0;
			if (levelfundinfo != null)
				foreach (LevelFundInfo info in levelfundinfo)
					max = System.Math.Max(max, info.type);
			return max;
		}
	}

	/// <summary>
	/// 所买基金最后一档奖励的序号: award i (from 0) is marked at index i + 1.
	/// </summary>
	public static int maxCurrentFundAwardIndex
	{
		get { return currentLevelFundInfo != null && currentLevelFundInfo.levelFundItemInfo != null ? currentLevelFundInfo.levelFundItemInfo.Length : 0; }
	}
}

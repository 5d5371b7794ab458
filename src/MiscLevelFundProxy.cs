/// <summary>
/// 等级基金: the funds on sale (from the config), the one the player bought, and what the screens
/// derive from them.
/// </summary>
public class MiscLevelFundProxy
{
	// 各种基金 (GameConfig.levelfund_config)
	public static LevelFundInfo[] levelfundinfo
	{
		get { return Global.config != null ? Global.config.levelfund_config.funds : null; }
	}
	// 玩家买的基金 (null before a purchase)
	public static LevelFundInfo currentLevelFundInfo;
	// 未购买的玩家到这一级时, 基金图标不再显示
	public static int minLevelAward
	{
		get { return Global.config.levelfund_config.min_level_award; }
	}

	/// <summary>
	/// 这种类型的基金 (null: none of that type)
	/// </summary>
	public static LevelFundInfo GetLevelFundInfo(int type)
	{
		if (levelfundinfo != null)
			foreach (LevelFundInfo info in levelfundinfo)
				if (info.type == type)
					return info;
		return null;
	}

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

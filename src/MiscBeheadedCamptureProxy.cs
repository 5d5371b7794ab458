namespace XMLDATA
{
	/// <summary>
	/// 斩将夺旗配置查询 (GameConfig.beheaded_captureflag_config): is a map one of the first or the
	/// second stage's maps.
	/// </summary>
	public static class MiscBeheadedCamptureProxy
	{
		public static bool IsInMapFirst(int mapId)
		{
			BeheadedCaptureFlag1[] first = Global.config.beheaded_captureflag_config.First;
			if (first != null)
			{
				foreach (BeheadedCaptureFlag1 flag in first)
				{
					if (flag.MapID == mapId)
					{
						return true;
					}
				}
			}
			return false;
		}

		public static bool IsInMapSecond(int mapId)
		{
			BeheadedCaptureFlag2[] second = Global.config.beheaded_captureflag_config.Second;
			if (second != null)
			{
				foreach (BeheadedCaptureFlag2 flag in second)
				{
					if (flag.MapID == mapId)
					{
						return true;
					}
				}
			}
			return false;
		}
	}
}

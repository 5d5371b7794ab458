/// <summary>
/// 国家配置查询 (GameConfig.country)
/// </summary>
public static class MiscCountryConfig
{
	/// <summary>
	/// The item whose look a king of this camp and occupation wears, or -1 when there is none.
	/// </summary>
	public static int GetKingAvatar(int camp, int occupation)
	{
		KingAvatarConfig[] avatars = Global.config.country.king_avatar;
		if (avatars != null)
		{
			foreach (KingAvatarConfig avatar in avatars)
			{
				if (avatar.camp == camp && avatar.occupation == occupation)
				{
					return avatar.item_id;
				}
			}
		}
		return -1;
	}
}

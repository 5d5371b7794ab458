using System;
using System.Collections.Generic;

/// <summary>
/// 全局数据: the client's settings, the reference tables and the login state that every part reads.
/// </summary>
public class Global
{
	#region 配置与表 (config and tables)
	/// <summary>
	/// 游戏配置: StreamingAssets/res/config/GameConfig.xml, read by LoadConfig at the start.
	/// </summary>
	public static GameConfig config;

	// 参考表: each loads StreamingAssets/res/table/<row class>.xml on first use
	public static MiscManager misc_mgr = new MiscManager();
	public static ReferenceManager<MapReference> mapr_mgr = new ReferenceManager<MapReference>(r => r.ID);
	public static ReferenceManager<RoleReference> role_mgr = new ReferenceManager<RoleReference>(r => r.ID);
	public static ReferenceManager<QuestReference> quest_mgr = new ReferenceManager<QuestReference>(r => r.ID);
	public static ReferenceManager<SkyBookReference> skybook_mgr = new ReferenceManager<SkyBookReference>(r => r.ID);

	/// <summary>
	/// 当前时间(秒): the clock that time limits (titles, shop refreshes) count in.
	/// </summary>
	public static uint TimeTick
	{
		get { return (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }
	}

	/// <summary>
	/// 启动时调用一次: reads the language files (ErrorCodes, StrDef and UI texts), then the config.
	/// </summary>
	public static void LoadConfig()
	{
		LanguageManager.ImportErrorCodesTxt();
		LanguageManager.ImportStrDefTxt();
		LanguageManager.ImportUITxt();
		config = LoadXml<GameConfig>("res/config/GameConfig.xml");
	}

	/// <summary>
	/// Reads a StreamingAssets file (path relative to it) written by XmlSerializer.
	/// </summary>
	public static T LoadXml<T>(string path)
	{
		using (System.IO.Stream stream = System.IO.File.OpenRead(UnityEngine.Application.streamingAssetsPath + "/" + path))
		{
			return (T)new System.Xml.Serialization.XmlSerializer(typeof(T)).Deserialize(stream);
		}
	}
	#endregion

	#region 网络 (network)
	/// <summary>The server the player picked (from ServerItem.LoadList()); the game connection opens to it.</summary>
	public static ServerItem server_item;
	public static int server_id { get { return server_item.ServerID; } }
	public static string server_name { get { return server_item.Name; } }
	#endregion

	#region 启动与平台 (start and platform)
	/// <summary>The client's edition (EditionType), from res/TXT/EditionType.txt; the default edition without it.</summary>
	public static int edition_type = EditionType.DEFAULT;
	/// <summary>The Southeast Asian edition: the platform's login goes straight to the server, and no opening movie plays.</summary>
	public static bool IsSoutheastAsia;
	public static GameVersion client_version = new GameVersion("1.0.0");
	// 功能开放表: the quest that opens a function (res/table/FuncOpenReference.xml)
	public static ReferenceManager<FuncOpenReference> funcopen_mgr = new ReferenceManager<FuncOpenReference>(r => r.ID);
	/// <summary>The player's address as the server sees it (its login answer).</summary>
	public static string user_ip;

	/// <summary>The cross server the home server sends the player to: the account there, the player and the key.</summary>
	public class CrossInfo
	{
		public string account;
		public int player_sn;
		public string key;
	}
	public static CrossInfo cross = new CrossInfo();
	/// <summary>The player is sent to or is on the cross server (cross): the login goes there, and what it refuses is refused.</summary>
	public static bool IsCrossing;
	/// <summary>公告: the server's announcement, which the settings' announcement tab shows.</summary>
	public static Announce announce = new Announce();
	#endregion

	#region 宠物 (toys)
	public static ReferenceManager<ToyReference> toy_mgr = new ReferenceManager<ToyReference>(r => r.ID);
	public static ReferenceManager<SkillReference> sr_mgr = new ReferenceManager<SkillReference>(r => r.ID);
	// 宠物阵法表: [pos, level]
	public static ToyDeployManager toy_deploy_property = new ToyDeployManager();

	/// <summary>
	/// 宠物阵法的五行: each is its slot's position.
	/// </summary>
	public enum TOY_DEPLOY_TYPE
	{
		Gold,
		Wood,
		Water,
		Fire,
		Soil,
	}
	#endregion

	#region 战魂 (souls)
	// 战魂表, and the deploy slots' rows by position and level
	public static ReferenceManager<SoulReference> soul_mgr = new ReferenceManager<SoulReference>(r => r.ID);
	public static ReferenceGrid<SoulDeployReference> deploy_property = new ReferenceGrid<SoulDeployReference>(r => r.Pos, r => r.Level);
	#endregion

	#region 装备 (equipment)
	// 物品表 (res/table/ItemReference.xml)
	public static ReferenceManager<ItemReference> item_mgr = new ReferenceManager<ItemReference>(r => r.ID);
	#endregion

	#region 好友与商店 (friends and shops)
	// 商店表 (res/table/StoreReference.xml)
	public static ReferenceManager<StoreReference> store_mgr = new ReferenceManager<StoreReference>(r => r.ID);
	public static ChatBadWord chatBadWord_ = new ChatBadWord();
	#endregion

	#region 活动 (activities)
	public static ActivityManager activity_mgr = new ActivityManager();
	#endregion

	#region 资源与星宿 (assets and stars)
	public static ReferenceManager<StarReference> stars_mgr = new ReferenceManager<StarReference>(r => r.ID);
	public static ReferenceManager<GodWeaponReference> godweapon_mgr = new ReferenceManager<GodWeaponReference>(r => r.ID);
	#endregion
}

using System;
using System.Collections.Generic;

/// <summary>
/// 全局数据: the client's settings, the reference tables and the login state that every part reads.
/// </summary>
public class Global
{
	#region 配置与表 (config and tables)
	#endregion

	#region 网络 (network)
	/// <summary>The server the player picked (from ServerItem.LoadList()); the game connection opens to it.</summary>
	public static ServerItem server_item;
	public static int server_id { get { return server_item.ServerID; } }
	public static string server_name { get { return server_item.Name; } }
	#endregion

	#region 启动与平台 (start and platform)
	#endregion

	#region 支付与统计 (pay and statistics)
	#endregion

	#region 宠物 (toys)
	#endregion

	#region 战魂 (souls)
	#endregion

	#region 装备 (equipment)
	#endregion

	#region 经脉 (spiritual pulse)
	#endregion

	#region 好友与商店 (friends and shops)
	#endregion

	#region 活动 (activities)
	#endregion

	#region 资源与星宿 (assets and stars)
	#endregion
}

using System;
using System.Collections.Generic;

/// <summary>
/// 主角: the logged-in player's state, filled by the handlers of the server's records, and the
/// requests that the screens send through it.
/// </summary>
public class MainPlayer
{
	public static MainPlayer Instance = new MainPlayer();

	#region 网络 (network)
	#endregion

	#region 启动与平台 (start and platform)
	/// <summary>The account, name and level the server's login answer gives.</summary>
	public string Account;
	public string Name;
	public int Level;
	DateTime openGameTime;

	/// <summary>The account as the platform knows it (the platform's logout and pay name the player by it).</summary>
	public string GetOriginalAccount()
	{
		return Account;
	}

	/// <summary>开始游戏: the player is in the world from now on.</summary>
	public void OperateOpenGame()
	{
		openGameTime = DateTime.Now;
		LOG.Trace("open game: {0}", Name);
	}

	/// <summary>结束游戏: the player leaves the world; the time played is logged.</summary>
	public void OperateCloseGame()
	{
		LOG.Trace("close game: {0} after {1} s", Name, (int)(DateTime.Now - openGameTime).TotalSeconds);
	}
	#endregion

	#region 支付与统计 (pay and statistics)
	/// <summary>
	/// 小助手运营日志: the assistant category the player opened (index: its entry, -1 for the tab).
	/// </summary>
	public void OperateAssistant2Log(int category, int index)
	{
		using (MsgPacket.OperateAssistant2Log log = new MsgPacket.OperateAssistant2Log(category, index))
		{
			log.Send();
		}
	}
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

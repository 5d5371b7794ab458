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
	// 位置 (on the map's ground plane)
	public float X;
	public float Z;
	// 星宿, by type (StarReference id)
	public readonly Dictionary<int, ClientStars> stars = new Dictionary<int, ClientStars>();
	// 队伍成员, by sn
	public readonly Dictionary<int, TeamMember> teamMembers = new Dictionary<int, TeamMember>();

	/// <summary>
	/// The handlers of the treasure-map, star and team records (Global registers them before the
	/// game connection opens).
	/// </summary>
	public static bool RegisterAssetsHandlers()
	{
		GameConnection.Register(Proto.Msg.Id.TreasuryMessage, Treasury.OnTreasury);
		GameConnection.Register(Proto.Msg.Id.Stars, obj => Instance.OnStars(obj));
		GameConnection.Register(Proto.Msg.Id.Team_MemberInfo, obj => Instance.OnTeamMember(obj));
		GameConnection.Register(Proto.Msg.Id.Team_MemberCurrentInfo, obj => Instance.OnTeamMemberCurrent(obj));
		return true;
	}

	/// <summary>
	/// 星宿: a star of a type without a StarReference is not kept.
	/// </summary>
	void OnStars(IntPtr obj)
	{
		int type = Proto.Stars.get_type_id(obj);
		ClientStars star;
		if (!stars.TryGetValue(type, out star) && (star = ClientStars.Create(type)) == null)
			return;
		star.ReadFromProto(obj);
		stars[type] = star;
	}

	void OnTeamMember(IntPtr obj)
	{
		TeamMember member = TeamMember.Create(obj);
		teamMembers[member.Sn] = member;
	}

	/// <summary>
	/// 队伍成员的当前状态: for a member not in the team nothing changes.
	/// </summary>
	void OnTeamMemberCurrent(IntPtr obj)
	{
		TeamMember member;
		if (teamMembers.TryGetValue(Proto.Team.MemberCurrentInfo.get_sn(obj), out member))
			member.UpdateMemberData(obj);
	}
	#endregion
}

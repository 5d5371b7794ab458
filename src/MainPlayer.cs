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
	public int Sn;
	public int Level;

	// 限时累计充值 (充值返利, 1元档)
	public int TLAccumulatePay;
	public int TLAccumulatePayN1;
	// 购买的等级基金类型 (levelFundType.NO_BUY: none), 月卡购买时刻 (as XYTime.ServerTick)
	public int levelFundType;
	public long monthCardBuyDay;
	// 迷宫寻宝: 位置 (0-13), 付费奖励次数
	public int MazePosIndex;
	public int MazePayRewardCount;
	// 帮会祈福
	public int Pray_Count;
	public int Pray_Index;
	// 答题: 当前题目, 累计金钱/经验, 已答题数, 所选答案, 连对数, 答对数
	public int QuestionCurRefid;
	public int QuestionCumMoney;
	public int QuestionCumExp;
	public int QuestionCurCount;
	public int QuestionAnswerId = (int)QuestionMsgConst.INIT_ANSWER_IDX;
	public int QuestionContiuneCount;
	public int QuestionRightCount;
	// 精英副本的完成情况 (EliteDungeon.finished)
	public int[] EliteFinished = new int[0];
	// 今天进入各活动的次数 (by activity id), 粮车的各种次数 (by ProvenderCountID)
	public readonly Dictionary<int, int> actEnterCounts = new Dictionary<int, int>();
	public readonly Dictionary<int, int> provenderEnterCounts = new Dictionary<int, int>();

	/// <summary>
	/// 活动消息: each C2SActivity record that arrives goes to ActivityData, the activity data sent
	/// after login (ExtData) to its readers.
	/// </summary>
	public static void RegisterActivity()
	{
		GameConnection.Register(Proto.Msg.Id.C2SActivity, ptr => ActivityData.Instance.OnActivity(ptr));
		GameConnection.Register(Proto.Msg.Id.ExtData, ptr => Instance.ReadActivityExtData(ptr));
	}

	/// <summary>
	/// 登录后的活动数据: every part of the record goes to ActivityData.
	/// </summary>
	public void ReadActivityExtData(IntPtr ext)
	{
		ActivityData data = ActivityData.Instance;
		data.ReadLevelUpGift(ext);
		data.ReadAresTower(ext);
		data.ReadBattleField(ext);
		data.ReadConsumeIngot(ext);
		data.ReadRechargeAwardN1(ext);
		data.ReadFreeTreasureExt(ext);
		data.ReadGroupTerritoryExtData(ext);
		data.ReadSoulLevelUp(ext);
		data.ReadFightVal(ext);
		data.ReadLvUp(ext);
		data.ReadHorseTrain(ext);
		data.ReadEquipVal(ext);
		data.ReadSkyBookVal(ext);
		data.ReadStarPostVal(ext);
		data.ReadWingVal(ext);
		data.ReadLevelFundAward(ext);
		data.ReadMonthCard(ext);
		data.ReadOnlineGift(ext);
		data.ReadRidingAlone(ext);
		data.ReadRoomEscape(ext);
		data.ReadTLLoginGift(ext);
	}

	public int GetActEnterCount(int activityId)
	{
		int count;
		return actEnterCounts.TryGetValue(activityId, out count) ? count : 0;
	}

	public int GetProvenderEnterCount(int kind)
	{
		int count;
		return provenderEnterCounts.TryGetValue(kind, out count) ? count : 0;
	}

	/// <summary>
	/// 答题跨天: the day's quiz starts again.
	/// </summary>
	public void QuestionClear()
	{
		QuestionCurRefid = QuestionCumMoney = QuestionCumExp = QuestionCurCount = 0;
		QuestionContiuneCount = QuestionRightCount = 0;
		QuestionAnswerId = (int)QuestionMsgConst.INIT_ANSWER_IDX;
	}

	public void SyncEliteChallege(IntPtr finished)
	{
		EliteFinished = new int[Proto.IntArray.value_size(finished)];
		for (int i = 0; i < EliteFinished.Length; i++)
			EliteFinished[i] = Proto.IntArray.get_value(finished, i);
	}

	// The records of these parts carry nothing that a given screen reads (they are empty in the schema).
	public void OnHandleConstAmount(IntPtr ptr) { LOG.Trace("[MainPlayer] 消费VIP"); }
	public void OnHandleSoulTemple(IntPtr ptr) { LOG.Trace("[MainPlayer] 王宫祈福"); }
	public void OnRcvVipTLAwardFlag(IntPtr ptr) { LOG.Trace("[MainPlayer] VIP返利"); }
	public void ReadSinglePayActivtyData(IntPtr ptr) { LOG.Trace("[MainPlayer] 单笔充值"); }
	public void ReadTLPayBackAmountActivtyData(IntPtr ptr) { LOG.Trace("[MainPlayer] 充值返利"); }
	public void ReadCurrentCrossBattleData(IntPtr ptr, int activityId) { LOG.Trace("[MainPlayer] 跨服活动 {0}", activityId); }
	public void ReadLuckRedEnvelope(IntPtr ptr) { LOG.Trace("[MainPlayer] 红包"); }
	public void OnHandleBlessTemple(IntPtr ptr) { LOG.Trace("[MainPlayer] 祈福活动"); }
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
	/// 藏宝图, 星宿与队伍的消息 (registered by GameConnection)
	/// </summary>
	public static void RegisterAssetsHandlers()
	{
		GameConnection.Register(Proto.Msg.Id.TreasuryMessage, Treasury.OnTreasury);
		GameConnection.Register(Proto.Msg.Id.Stars, obj => Instance.OnStars(obj));
		GameConnection.Register(Proto.Msg.Id.Team_MemberInfo, obj => Instance.OnTeamMember(obj));
		GameConnection.Register(Proto.Msg.Id.Team_MemberCurrentInfo, obj => Instance.OnTeamMemberCurrent(obj));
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

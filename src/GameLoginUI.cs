using System;
using UnityEngine;

/// <summary>
/// 登录界面: the login screen, on the first server of the server list. After the platform's login it
/// connects to that server; when the server's random key arrives it sends the login request the
/// platform's login strategy builds; the server's answer (LoginResult) enters the world. The server may
/// send the player on to a cross server (CrossServer).
/// </summary>
public class GameLoginUI : MonoBehaviour
{
	public static GameLoginUI instance_;
	/// <summary>The account and password typed in, for a login without a platform.</summary>
	public string account = string.Empty;
	public string password = string.Empty;
	/// <summary>The home server, while the player is on the cross server.</summary>
	static ServerItem home;

	void Awake()
	{
		instance_ = this;
		if (Global.server_item == null)
			Global.server_item = ServerItem.LoadList()[0];
	}

	// 回到登录界面: the player has left the cross server, the login goes to the home server again
	void OnEnable()
	{
		if (Global.IsCrossing)
			Global.server_item = home;
		Global.IsCrossing = false;
	}

	/// <summary>选服: the player goes into the chosen server.</summary>
	public void SeverPress()
	{
		GamePL.StatisticsSelectServer(Global.server_name);
		LoginToServer();
	}

	/// <summary>Connects to the chosen server; the login request follows its random key.</summary>
	public void LoginToServer()
	{
		GameConnection.Register(Proto.Msg.Id.RandomKey, OnRandomKey);
		GameConnection.Register(Proto.Msg.Id.LoginResult, OnLoginResult);
		GameConnection.Register(Proto.Msg.Id.CrossServer, OnCrossServer);
		if (!GameConnection.Connect())
			LOG.TraceRed("server {0} can't be reached", Global.server_name);
	}

	void OnRandomKey(IntPtr record)
	{
		ServerItem server = Global.server_item;
		LoginStrategy.Create(server.Address, server.Port, account, password).SendLoginRequestToGameServer(Proto.RandomKey.get_key(record));
	}

	void OnLoginResult(IntPtr record)
	{
		MainPlayer.Instance.Account = Proto.LoginResult.get_account(record);
		MainPlayer.Instance.Name = Proto.LoginResult.get_name(record);
		MainPlayer.Instance.Level = Proto.LoginResult.get_level(record);
		Global.user_ip = Proto.LoginResult.get_ip(record);
		MainPlayer.Instance.Camp = Proto.LoginResult.get_camp(record);
		MainPlayer.Instance.vipLevel = Proto.LoginResult.get_vip_level(record);
		World.currentMap = Global.mapr_mgr.GetReference(Proto.LoginResult.get_map(record));
		MainPlayer.Instance.X = Proto.LoginResult.get_x(record);
		MainPlayer.Instance.Z = Proto.LoginResult.get_z(record);
		MainPlayer.Instance.ReadQuestCompleteCounts(record);
		MainPlayer.Instance.Sn = Proto.LoginResult.get_player_sn(record);
		MainPlayer.Instance.FightValue = Proto.LoginResult.get_fight_value(record);
		MainPlayer.Instance.Occupation = Proto.LoginResult.get_occupation(record);
		MainPlayer.Instance.ReadEnterCounts(record);
		MainPlayer.Instance.monthCardBuyDay = Proto.LoginResult.get_month_card_buy_day(record);
		MainPlayer.Instance.TLAccumulatePay = Proto.LoginResult.get_tl_accumulate_pay(record);
		MainPlayer.Instance.TLAccumulatePayN1 = Proto.LoginResult.get_tl_accumulate_pay_n1(record);
		MainPlayer.Instance.vipDiscountOpen = Proto.LoginResult.get_vip_discount_open(record);
		MainPlayer.Instance.ibAmountVipSale = Proto.LoginResult.get_ib_amount_vip_sale(record);
		FuncOpenDefine.OnEnterGame();
		GameManager.isInGame = true;
		gameObject.SetActive(false);
		GamePL.OnPlayerLogin();
	}

	/// <summary>跨服: the server sends the player to a cross server, which the game connects to and logs in on with the key it gave.</summary>
	void OnCrossServer(IntPtr record)
	{
		Global.cross.account = Proto.CrossServer.get_account(record);
		Global.cross.player_sn = Proto.CrossServer.get_player_sn(record);
		Global.cross.key = Proto.CrossServer.get_key(record);
		if (!Global.IsCrossing)
			home = Global.server_item;
		Global.server_item = new ServerItem { Address = Proto.CrossServer.get_address(record), Port = (ushort)Proto.CrossServer.get_port(record) };
		Global.IsCrossing = true;
		LoginToServer();
	}
}

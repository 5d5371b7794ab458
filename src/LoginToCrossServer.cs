namespace MsgPacket
{
	/// <summary>
	/// 登录跨服: the cross-server account, the player and the key the home server gave for the crossing.
	/// </summary>
	public class LoginToCrossServer : LoginPacket
	{
		public LoginToCrossServer() : base(Proto.Msg.Id.LoginToCrossServer)
		{
			device = Proto.LoginToCrossServer.get_device(record);
		}

		public void SetAccount(string v) { Proto.LoginToCrossServer.set_account(record, v); }
		public void SetPlayerSN(int v) { Proto.LoginToCrossServer.set_player_sn(record, v); }
		public void SetValidateKey(string v) { Proto.LoginToCrossServer.set_validate_key(record, v); }
	}
}

namespace MsgPacket
{
	/// <summary>
	/// 登录游戏服务器: the account, the password built with the server's random key, the platform's
	/// token, the client version and the phone.
	/// </summary>
	public class LoginToServer : LoginPacket
	{
		public LoginToServer() : base(Proto.Msg.Id.LoginToServer)
		{
			device = Proto.LoginToServer.get_device(record);
		}

		public void SetAccount(string v) { Proto.LoginToServer.set_account(record, v); }
		public void SetPassword(string v) { Proto.LoginToServer.set_password(record, v); }
		public void SetExtParams(string v) { Proto.LoginToServer.set_ext_params(record, v); }
		public void SetNickName(string v) { Proto.LoginToServer.set_nick_name(record, v); }

		public void SetClientVersion(sbyte major, sbyte minor, sbyte build, int revision)
		{
			System.IntPtr version = Proto.LoginToServer.get_client_version(record);
			Proto.ClientVersion.set_major(version, major);
			Proto.ClientVersion.set_minor(version, minor);
			Proto.ClientVersion.set_build(version, build);
			Proto.ClientVersion.set_revision(version, revision);
		}

		/// <summary>Appends the fields to the token, after those set before.</summary>
		public void SetToken(string[] fields)
		{
			foreach (string f in fields)
				Proto.LoginToServer.add_token(record, f);
		}
	}
}

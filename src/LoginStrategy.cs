/*
 * Builds the login packet sent to the game server, with one LoginStrategy subclass per login
 * channel. Create asks GamePL.OnCreateLoginStrategy for a channel strategy and falls back to
 * LoginStrategy_Normal, which hashes the typed password. SendLoginRequestToGameServer fills either
 * a cross-server packet from Global.cross or a normal packet, whose account, password and token
 * come from the hooks BuildAccount, BuildPassword and BuildToken. Most subclasses replace Account
 * and Password in their constructor with a GamePL.GetParamString value or a fixed literal, send an
 * empty password, and put the channel's credentials into the token array. The order of values in
 * that array differs between subclasses.
 */
using System;
using System.Text;

/// <summary>
/// Holds the server address, port and credentials; subclasses decide how the account, password and
/// token are written into the normal login packet.
/// </summary>
abstract class LoginStrategy
{
	/// <summary>
	/// A non-null strategy from GamePL wins; otherwise the typed account and password are used with
	/// the MD5 password scheme.
	/// </summary>
	public static LoginStrategy Create(string serverAddr, ushort serverPort, string account, string password)
	{
		LoginStrategy strategy = GamePL.OnCreateLoginStrategy(serverAddr, serverPort, account, password);
		if (strategy != null)
			return strategy;

		return new LoginStrategy_Normal(serverAddr, serverPort, account, password);
	}

	/// <summary>
	/// Runs before each subclass constructor body, so values a subclass assigns to Account or
	/// Password there replace the ones passed in.
	/// </summary>
	protected LoginStrategy(string serverAddr, ushort serverPort, string account, string password)
	{
		ServerAddr = serverAddr;
		ServerPort = serverPort;
		Account = account;
		Password = password;
	}

	public string ServerAddr { get; protected set; }
	public ushort ServerPort { get; protected set; }

	/// <summary>
	/// The setters are protected so subclass constructors can overwrite the stored credentials.
	/// </summary>
	public string Account { get; protected set; }
	public string Password { get; protected set; }

	/// <summary>
	/// The base value always starts with "type=" followed by GamePL.AccountType, so it is never
	/// empty unless an override returns empty.
	/// </summary>
	protected virtual string ExtParams
	{
		get { return "type=" + GamePL.AccountType.ToString(); }
	}

	/// <summary>
	/// Defaults to false; no subclass here overrides it.
	/// </summary>
	public virtual bool AlreadyHasAuthentication
	{
		get { return false; }
	}

	/// <summary>
	/// Receives the randomKey given to SendLoginRequestToGameServer; only LoginStrategy_Normal uses
	/// it, and the other subclasses here return an empty string.
	/// </summary>
	protected abstract string BuildPassword(string password, string randomKey);
	/// <summary>
	/// Every subclass here returns the account unchanged.
	/// </summary>
	protected abstract string BuildAccount(string account);
	/// <summary>
	/// The default adds no token or nickname; subclasses override it to fill them.
	/// </summary>
	protected virtual void BuildToken(MsgPacket.LoginToServer packet)
	{
	}

	/// <summary>
	/// randomKey matters only in the normal branch, where it is passed to BuildPassword.
	/// </summary>
	public void SendLoginRequestToGameServer(string randomKey)
	{
		// During crossing the packet carries the Global.cross account, player serial and key
		// instead of this strategy's values; the build hooks, ExtParams and client version are not
		// used.
		if (Global.IsCrossing)
		{
			// The using block disposes the packet after Send.
			using (MsgPacket.LoginToCrossServer packet = new MsgPacket.LoginToCrossServer())
			{
				packet.SetAccount(Global.cross.account);
				packet.SetPlayerSN(Global.cross.player_sn);
				packet.SetValidateKey(Global.cross.key);

				packet.SetAppKey(GamePL.GetAppKey());
				packet.SetIMEI(GamePL.GetIMEI());
				packet.SetOS(UnityEngine.SystemInfo.operatingSystem);
				packet.SetBrand(UnityEngine.SystemInfo.deviceName);
				packet.SetProduct(UnityEngine.SystemInfo.deviceModel);
				// For example, a processor count of 4 gives "<type> x4", a 1280 by 720 screen
				// gives "1280X720" and 2048 MB of memory gives "2048m".
				packet.SetCpu(String.Format("{0} x{1}", UnityEngine.SystemInfo.processorType, UnityEngine.SystemInfo.processorCount));
				packet.SetResolution(String.Format("{0}X{1}", UnityEngine.Screen.width, UnityEngine.Screen.height));
				packet.SetMemory(String.Format("{0}m", UnityEngine.SystemInfo.systemMemorySize));
				packet.SetIMSI(GamePL.GetIMSI());
				packet.SetCarrier(GamePL.GetCarriar());
				packet.SetNetwork(GamePL.GetNetwork());

				packet.SetAdId(GamePL.GetAdId());
				packet.SetPayChannel(GamePL.GetPayChannel());
				packet.Send();
			}
		}
		else
		{
			using (MsgPacket.LoginToServer packet = new MsgPacket.LoginToServer())
			{
				// Account and Password are the values left after the subclass constructor ran.
				packet.SetAccount(BuildAccount(Account));
				packet.SetPassword(BuildPassword(Password, randomKey));

				// The getter is read twice, once for the check and once for the value.
				if (!String.IsNullOrEmpty(ExtParams))
				{
					packet.SetExtParams(ExtParams);
				}

				sbyte major, minor, build;
				// The client version is split into three sbyte parts; the fourth part sent is
				// always 0.
				Global.client_version.GetSectionValue(out major, out minor, out build);
				packet.SetClientVersion(major, minor, build, 0);

				// BuildToken runs after the credentials and version are set and before the device
				// fields.
				BuildToken(packet);

				packet.SetAppKey(GamePL.GetAppKey());
				packet.SetIMEI(GamePL.GetIMEI());
				packet.SetOS(UnityEngine.SystemInfo.operatingSystem);
				packet.SetBrand(UnityEngine.SystemInfo.deviceName);
				packet.SetProduct(UnityEngine.SystemInfo.deviceModel);
				packet.SetCpu(String.Format("{0} x{1}", UnityEngine.SystemInfo.processorType, UnityEngine.SystemInfo.processorCount));
				packet.SetResolution(String.Format("{0}X{1}", UnityEngine.Screen.width, UnityEngine.Screen.height));
				packet.SetMemory(String.Format("{0}m", UnityEngine.SystemInfo.systemMemorySize));
				packet.SetIMSI(GamePL.GetIMSI());
				packet.SetCarrier(GamePL.GetCarriar());
				packet.SetNetwork(GamePL.GetNetwork());

				packet.SetAdId(GamePL.GetAdId());
				packet.SetPayChannel(GamePL.GetPayChannel());

				packet.Send();
			}
		}
	}
}

/// <summary>
/// Login with a typed account and password; the account goes out unchanged and the password as a
/// lowercase MD5 hex string.
/// </summary>
class LoginStrategy_Normal : LoginStrategy
{
	public LoginStrategy_Normal(string serverAddr, ushort serverPort, string account, string password)
		: base(serverAddr, serverPort, account, password) { }

	/// <summary>
	/// Maps a nibble to a lowercase hex digit: 9 gives '9', and 11 gives 'a' + 1 = 'b'.
	/// </summary>
	static private char ToHex(byte b) // b: 0 .. 15
	{
		if (b >= 0 && b <= 9)
			return (char)('0' + b);
		else
			return (char)('a' + b - 10);
	}

	/// <summary>
	/// Hashes the UTF-8 bytes of s and writes each of the 16 hash bytes as two hex digits, high
	/// nibble first, giving 32 characters; the byte 0x3C becomes "3c".
	/// </summary>
	static private string MD5(string s)
	{
		System.Security.Cryptography.MD5CryptoServiceProvider md5 =
			new System.Security.Cryptography.MD5CryptoServiceProvider();
		byte[] bs = md5.ComputeHash(Encoding.UTF8.GetBytes(s));

		char[] c = new char[bs.Length * 2];
		int j = 0;
		foreach (byte b in bs)
		{
			c[j++] = ToHex((byte)(b >> 4));
			c[j++] = ToHex((byte)(b & 0xF));	// 0xF = 15
		}

		return new string(c);
	}

	protected override string BuildAccount(string account)
	{
		return account;
	}

	/// <summary>
	/// For password p and key k the result is MD5(MD5(p) + k), where the inner hash is its
	/// 32-character lowercase hex text; a null or empty key returns MD5(p) alone.
	/// </summary>
	protected override string BuildPassword(string password, string randomKey)
	{
		// md5(md5([password]) + [random key]);
		string s1 = MD5(password);
		if (!String.IsNullOrEmpty(randomKey))
			return MD5(s1 + randomKey);

		return s1;
	}
}

/// <summary>
/// The account comes from the "uuid" parameter and the password is empty; the constructor logs the
/// account it set.
/// </summary>
class LoginStrategy_FeiLiu : LoginStrategy
{
	public LoginStrategy_FeiLiu(string serverAddr, ushort serverPort, string account, string pwd)
		: base(serverAddr, serverPort, account, pwd)
	{
		Account = GamePL.GetParamString("uuid");
		Password = string.Empty;
		MyDebug.Log("Set Account : " + Account);
	}

	protected override string BuildAccount(string account)
	{
		return account;
	}

	protected override string BuildPassword(string password, string randomKey)
	{
		return string.Empty;
	}

	/// <summary>
	/// Reads the same "uuid" parameter as the constructor but sends it second in the token.
	/// </summary>
	protected override void BuildToken(MsgPacket.LoginToServer pck)
	{
		string userId = GamePL.GetParamString("uuid");
		string sign = GamePL.GetParamString("sign");
		string time = GamePL.GetParamString("timestamp");
        
		// The token order is sign, uuid, timestamp; the nickname parameter is set as well.
		pck.SetToken(new String[] { sign, userId, time });
		pck.SetNickName(GamePL.GetParamString("nickname")); 
	}
}
/// <summary>
/// Same account, password and token as its base class; it adds nothing.
/// </summary>
class LoginStrategy_Apple : LoginStrategy_FeiLiu
{
    public LoginStrategy_Apple(string serverAddr, ushort serverPort, string account, string pwd)
        : base(serverAddr, serverPort, account, pwd)
    { }
}
/// <summary>
/// Fixed literal account, empty password, and a one-element token holding the "sign" parameter.
/// </summary>
class LoginStrategy_PP : LoginStrategy
{
	public LoginStrategy_PP(string serverAddr, ushort serverPort, string account, string pwd)
		: base(serverAddr, serverPort, account, pwd)
	{
		Account = "pp";
		Password = string.Empty;
	}

	protected override string BuildAccount(string account)
	{
		return account;
	}

	protected override string BuildPassword(string password, string randomKey)
	{
		return string.Empty;
	}

	protected override void BuildToken(MsgPacket.LoginToServer pck)
	{
		string token = GamePL.GetParamString("sign");
		pck.SetToken(new String[] { token});
	}
}

/// <summary>
/// Account from "userid"; the token holds only the "session" parameter, and the nickname is set.
/// </summary>
class LoginStrategy_TB : LoginStrategy
{
	public LoginStrategy_TB(string serverAddr, ushort serverPort, string account, string pwd)
		: base(serverAddr, serverPort, account, pwd)
	{
		Account = GamePL.GetParamString("userid");
		Password = string.Empty;
	}

	protected override string BuildAccount(string account)
	{
		return account;
	}

	protected override string BuildPassword(string password, string randomKey)
	{
		return string.Empty;
	}

	protected override void BuildToken(MsgPacket.LoginToServer pck)
	{
		string token = GamePL.GetParamString("session");
		pck.SetToken(new String[] { token}); 
		pck.SetNickName(GamePL.GetParamString("nickname")); 
	}
}

/// <summary>
/// Account from "username" and an empty password; BuildToken is not overridden, so no token or
/// nickname is set.
/// </summary>
class LoginStrategy_HMZS : LoginStrategy
{
	public LoginStrategy_HMZS(string serverAddr, ushort serverPort, string account, string pwd)
		: base(serverAddr, serverPort, account, pwd)
	{
		Account = GamePL.GetParamString("username");
		Password = string.Empty;
	}

	protected override string BuildAccount(string account)
	{
		return account;
	}

	protected override string BuildPassword(string password, string randomKey)
	{
		return string.Empty;
	} 
}

/// <summary>
/// Account from "uin"; the token is uin then the "Session" parameter, and the nickname is set.
/// </summary>
class LoginStrategy_91 : LoginStrategy
{
	public LoginStrategy_91(string serverAddr, ushort serverPort, string account, string pwd)
		: base(serverAddr, serverPort, account, pwd)
	{
		Account = GamePL.GetParamString("uin");
		Password = string.Empty;
	}

	protected override string BuildAccount(string account)
	{
		return account;
	}

	protected override string BuildPassword(string password, string randomKey)
	{
		return string.Empty;
	}

	protected override void BuildToken(MsgPacket.LoginToServer pck)
	{
		string uin = GamePL.GetParamString("uin");
        string session = GamePL.GetParamString("Session");
        
        pck.SetToken(new String[] { uin, session});
		pck.SetNickName(GamePL.GetParamString("nickname"));
	}
}

/// <summary>
/// Fixed literal account and empty password; the single token value comes from getSid rather than
/// from a GamePL parameter.
/// </summary>
class LoginStrategy_UC : LoginStrategy
{
	public LoginStrategy_UC(string serverAddr, ushort serverPort, string account, string pwd)
		: base(serverAddr, serverPort, account, pwd)
	{
		Account = "uc";
		Password = string.Empty;
	}

	protected override string BuildAccount(string account)
	{
		return account;
	}

	protected override string BuildPassword(string password, string randomKey)
	{
		return string.Empty;
	}

	protected override  void BuildToken(MsgPacket.LoginToServer pck)
	{
		string token = UCGameSdk.getSid();
		pck.SetToken(new String[] { token });
	}
}

/// <summary>
/// Fixed literal account and empty password; the token is the "tokenkey" parameter.
/// </summary>
class LoginStrategy_KY : LoginStrategy
{
	public LoginStrategy_KY(string serverAddr, ushort serverPort, string account, string pwd)
		: base(serverAddr, serverPort, account, pwd)
	{
		Account = "ky";
		Password = string.Empty;
	}

	protected override string BuildAccount(string account)
	{
		return account;
	}

	protected override string BuildPassword(string password, string randomKey)
	{
		return string.Empty;
	}

	protected override void BuildToken(MsgPacket.LoginToServer pck)
	{
		string token = GamePL.GetParamString("tokenkey");
		pck.SetToken(new String[] { token });
	}
}

/// <summary>
/// Account from "userId"; the token is the "sessionId" parameter, with no nickname.
/// </summary>
class LoginStrategy_Itools : LoginStrategy
{
	public LoginStrategy_Itools(string serverAddr, ushort serverPort, string account, string pwd)
		: base(serverAddr, serverPort, account, pwd)
	{
		Account = GamePL.GetParamString("userId");
		Password = string.Empty;
	}

	protected override string BuildAccount(string account)
	{
		return account;
	}

	protected override string BuildPassword(string password, string randomKey)
	{
		return string.Empty;
	}

	protected override void BuildToken(MsgPacket.LoginToServer pck)
	{
		string token = GamePL.GetParamString("sessionId");
		pck.SetToken(new String[] { token });
	}
}

/// <summary>
/// Account from "uin"; the token is uin then session, and the nickname is set.
/// </summary>
class LoginStrategy_91Android : LoginStrategy
{
	public LoginStrategy_91Android(string serverAddr, ushort serverPort, string account, string pwd)
		: base(serverAddr, serverPort, account, pwd)
	{
		Account = GamePL.GetParamString("uin");
		Password = string.Empty;
	}

	protected override string BuildAccount(string account)
	{
		return account;
	}

	protected override string BuildPassword(string password, string randomKey)
	{
		return string.Empty;
	}

	protected override void BuildToken(MsgPacket.LoginToServer pck)
	{
		string uin = GamePL.GetParamString("uin");
		string session = GamePL.GetParamString("session");
		
		pck.SetToken(new String[] { uin, session});
		pck.SetNickName(GamePL.GetParamString("nickname"));
	}
}

/// <summary>
/// Account from "uid"; the token is uid then session, with no nickname.
/// </summary>
class LoginStrategy_MI : LoginStrategy
{
	public LoginStrategy_MI(string serverAddr, ushort serverPort, string account, string pwd)
		: base(serverAddr, serverPort, account, pwd)
	{
		Account = GamePL.GetParamString("uid");
		Password = string.Empty;
	}

	protected override string BuildAccount(string account)
	{
		return account;
	}

	protected override string BuildPassword(string password, string randomKey)
	{
		return string.Empty;
	}

	protected override void BuildToken(MsgPacket.LoginToServer pck)
	{
		pck.SetToken(new string[] { GamePL.GetParamString("uid"), GamePL.GetParamString("session") });
	}
}

/// <summary>
/// Account from "memberId"; the token is memberId then the "token" parameter, and the nickname is
/// set.
/// </summary>
class LoginStrategy_DL : LoginStrategy
{
	public LoginStrategy_DL(string serverAddr, ushort serverPort, string account, string pwd)
		: base(serverAddr, serverPort, account, pwd)
	{
		Account = GamePL.GetParamString("memberId");
		Password = string.Empty;
	}

	protected override string BuildAccount(string account)
	{
		return account;
	}

	protected override string BuildPassword(string password, string randomKey)
	{
		return string.Empty;
	}

	protected override void BuildToken(MsgPacket.LoginToServer pck)
	{
		pck.SetToken(new string[] { GamePL.GetParamString("memberId"), GamePL.GetParamString("token") });
		pck.SetNickName(GamePL.GetParamString("nickname"));
	}
}

/// <summary>
/// Account from "uid"; the token is uid then the "token" parameter, and the nickname is set.
/// </summary>
class LoginStrategy_WDJ : LoginStrategy
{
	public LoginStrategy_WDJ(string serverAddr, ushort serverPort, string account, string pwd)
		: base(serverAddr, serverPort, account, pwd)
	{
		Account = GamePL.GetParamString("uid");
		Password = string.Empty;
	}

	protected override string BuildAccount(string account)
	{
		return account;
	}

	protected override string BuildPassword(string password, string randomKey)
	{
		return string.Empty;
	}

	protected override void BuildToken(MsgPacket.LoginToServer pck)
	{
		pck.SetToken(new string[] { GamePL.GetParamString("uid"), GamePL.GetParamString("token") });
		pck.SetNickName(GamePL.GetParamString("nickname"));
	}
}

/// <summary>
/// Fixed literal account; the token is the "token" parameter then "secret", with no nickname.
/// </summary>
class LoginStrategy_OPPO : LoginStrategy
{
	public LoginStrategy_OPPO(string serverAddr, ushort serverPort, string account, string pwd)
		: base(serverAddr, serverPort, account, pwd)
	{
        Account = "oppo";
        Password = string.Empty;
    }

	protected override string BuildAccount(string account)
	{
		return account;
	}

	protected override string BuildPassword(string password, string randomKey)
	{
		return string.Empty;
	}

	protected override void BuildToken(MsgPacket.LoginToServer pck)
	{
		pck.SetToken(new string[] { GamePL.GetParamString("token"), GamePL.GetParamString("secret") });		
	}
}

/// <summary>
/// Account from "uid"; the token is uid then session, and the nickname is always the literal
/// "none".
/// </summary>
class LoginStrategy_DK : LoginStrategy
{
	public LoginStrategy_DK(string serverAddr, ushort serverPort, string account, string pwd)
		: base(serverAddr, serverPort, account, pwd)
	{
		Account = GamePL.GetParamString("uid");
		Password = string.Empty;
	}

	protected override string BuildAccount(string account)
	{
		return account;
	}

	protected override string BuildPassword(string password, string randomKey)
	{
		return string.Empty;
	}

	protected override void BuildToken(MsgPacket.LoginToServer pck)
	{
		pck.SetToken(new string[] { GamePL.GetParamString("uid"), GamePL.GetParamString("session") });
		pck.SetNickName("none");
	}
}

/// <summary>
/// Account from "uuid"; the token order is uuid, sign, timestamp, unlike the other uuid-based
/// strategy, which sends sign first; the nickname is set.
/// </summary>
class LoginStrategy_FL_A : LoginStrategy
{
	public LoginStrategy_FL_A(string serverAddr, ushort serverPort, string account, string pwd)
		: base(serverAddr, serverPort, account, pwd)
	{
		Account = GamePL.GetParamString("uuid");
		Password = string.Empty;
	}

	protected override string BuildAccount(string account)
	{
		return account;
	}

	protected override string BuildPassword(string password, string randomKey)
	{
		return string.Empty;
	}

	protected override void BuildToken(MsgPacket.LoginToServer pck)
	{
		pck.SetToken(new string[] { GamePL.GetParamString("uuid"), GamePL.GetParamString("sign"),GamePL.GetParamString("timestamp") });
		pck.SetNickName(GamePL.GetParamString("nickname"));
	}
}

/// <summary>
/// Fixed literal account; the token is the "accesstoken" parameter.
/// </summary>
class LoginStrategy_360 : LoginStrategy
{
	public LoginStrategy_360(string serverAddr, ushort serverPort, string account, string pwd)
		: base(serverAddr, serverPort, account, pwd)
	{
		Account = "qh360";
		Password = string.Empty;
	}

	protected override string BuildAccount(string account)
	{
		return account;
	}

	protected override string BuildPassword(string password, string randomKey)
	{
		return string.Empty;
	}

	protected override void BuildToken(MsgPacket.LoginToServer pck)
	{
		pck.SetToken(new String[] { GamePL.GetParamString("accesstoken") });
	}
}

/// <summary>
/// Fixed literal account and empty password; the token is the "accesstoken" parameter.
/// </summary>
class LoginStrategy_egame : LoginStrategy
{
	public LoginStrategy_egame(string serverAddr, ushort serverPort, string account, string pwd)
		: base(serverAddr, serverPort, account, pwd)
	{
		Account = "egame";
		Password = string.Empty;
	}

	protected override string BuildAccount(string account)
	{
		return account;
	}

	protected override string BuildPassword(string password, string randomKey)
	{
		return string.Empty;
	}

	protected override void BuildToken(MsgPacket.LoginToServer pck)
	{
		pck.SetToken(new String[] { GamePL.GetParamString("accesstoken") });
	}
}

/// <summary>
/// Fixed literal account and empty password; the token is again the "accesstoken" parameter.
/// </summary>
class LoginStrategy_MooGame : LoginStrategy
{
	public LoginStrategy_MooGame(string serverAddr, ushort serverPort, string account, string pwd)
		: base(serverAddr, serverPort, account, pwd)
	{
		Account = "MooGame";
		Password = string.Empty;
	}

	protected override string BuildAccount(string account)
	{
		return account;
	}

	protected override string BuildPassword(string password, string randomKey)
	{
		return string.Empty;
	}

	protected override void BuildToken(MsgPacket.LoginToServer pck)
	{
		pck.SetToken(new String[] { GamePL.GetParamString("accesstoken") });
	}
}

/// <summary>
/// Fixed literal account; the token is the "token" parameter.
/// </summary>
class LoginStrategy_LX : LoginStrategy
{
	public LoginStrategy_LX(string serverAddr, ushort serverPort, string account, string pwd)
		: base(serverAddr, serverPort, account, pwd)
	{
		Account = "lx";
		Password = string.Empty;
	}

	protected override string BuildAccount(string account)
	{
		return account;
	}

	protected override string BuildPassword(string password, string randomKey)
	{
		return string.Empty;
	}

	protected override void BuildToken(MsgPacket.LoginToServer pck)
	{
		pck.SetToken(new String[] { GamePL.GetParamString("token") });
	}
}

/// <summary>
/// Account from "userid"; the token is session first, then userid.
/// </summary>
class LoginStrategy_JS : LoginStrategy
{
	public LoginStrategy_JS(string serverAddr, ushort serverPort, string account, string pwd)
		: base(serverAddr, serverPort, account, pwd)
	{
		Account = GamePL.GetParamString("userid");
		Password = string.Empty;
	}

	protected override string BuildAccount(string account)
	{
		return account;
	}

	protected override string BuildPassword(string password, string randomKey)
	{
		return string.Empty;
	}

	protected override void BuildToken(MsgPacket.LoginToServer pck)
	{
		pck.SetToken(new string[] { GamePL.GetParamString("session"), GamePL.GetParamString("userid") });
	}
}

/// <summary>
/// Fixed literal account; the token is the "token" parameter alone.
/// </summary>
class LoginStrategy_MZW : LoginStrategy
{
	public LoginStrategy_MZW(string serverAddr, ushort serverPort, string account, string pwd)
		: base(serverAddr, serverPort, account, pwd)
	{
		Account = "mzw";
		Password = string.Empty;
	}

	protected override string BuildAccount(string account)
	{
		return account;
	}

	protected override string BuildPassword(string password, string randomKey)
	{
		return string.Empty;
	}

	protected override void BuildToken(MsgPacket.LoginToServer pck)
	{
		pck.SetToken(new String[] { GamePL.GetParamString("token") });
	}
}

/// <summary>
/// Fixed literal account; the token is the "sid" parameter.
/// </summary>
class LoginStrategy_AZ : LoginStrategy
{
	public LoginStrategy_AZ(string serverAddr, ushort serverPort, string account, string pwd)
		: base(serverAddr, serverPort, account, pwd)
	{
		Account = "az";
		Password = string.Empty;
	}

	protected override string BuildAccount(string account)
	{
		return account;
	}

	protected override string BuildPassword(string password, string randomKey)
	{
		return string.Empty;
	}

	protected override void BuildToken(MsgPacket.LoginToServer pck)
	{
		pck.SetToken(new String[] { GamePL.GetParamString("sid") });
	}
}
/// <summary>
/// Account from "uid"; the token holds only "authtoken", not the uid.
/// </summary>
class LoginStrategy_BBG : LoginStrategy
{
	public LoginStrategy_BBG(string serverAddr, ushort serverPort, string account, string pwd)
		: base(serverAddr, serverPort, account, pwd)
	{
		Account = GamePL.GetParamString("uid");
		Password = string.Empty;
	}

	protected override string BuildAccount(string account)
	{
		return account;
	}

	protected override string BuildPassword(string password, string randomKey)
	{
		return string.Empty;
	}

	protected override void BuildToken(MsgPacket.LoginToServer pck)
	{
		pck.SetToken(new string[] { GamePL.GetParamString("authtoken") });
	}
}
/// <summary>
/// Account from "uid", and the token is that same uid parameter alone.
/// </summary>
class LoginStrategy_YX : LoginStrategy
{
	public LoginStrategy_YX(string serverAddr, ushort serverPort, string account, string pwd)
		: base(serverAddr, serverPort, account, pwd)
	{
		Account = GamePL.GetParamString("uid");
		Password = string.Empty;
	}

	protected override string BuildAccount(string account)
	{
		return account;
	}

	protected override string BuildPassword(string password, string randomKey)
	{
		return string.Empty;
	}

	protected override void BuildToken(MsgPacket.LoginToServer pck)
	{
		pck.SetToken(new String[] { GamePL.GetParamString("uid") });
	}
}

/// <summary>
/// Account from "uid"; the token is uid then the "token" parameter, with no nickname.
/// </summary>
class LoginStrategy_YW : LoginStrategy
{
	public LoginStrategy_YW(string serverAddr, ushort serverPort, string account, string pwd)
		: base(serverAddr, serverPort, account, pwd)
	{
		Account = GamePL.GetParamString("uid");
		Password = string.Empty;
	}

	protected override string BuildAccount(string account)
	{
		return account;
	}

	protected override string BuildPassword(string password, string randomKey)
	{
		return string.Empty;
	}

	protected override void BuildToken(MsgPacket.LoginToServer pck)
	{
		pck.SetToken(new String[] { GamePL.GetParamString("uid"),GamePL.GetParamString("token") });
	}
}

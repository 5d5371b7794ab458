/*
 * Checks three things: the login request each channel's LoginStrategy sends, the launch-parameter
 * parsing in TestPlatform and GamePL, and the device descriptions GamePL builds from the telephony
 * and connectivity objects. The channel table drives the first test. Each row names a strategy
 * class and the launch parameters that should fill its account, token and nick-name fields. The
 * expected request text is built from the row and compared with what the game server prints.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using android.net;
using android.telephony;
using Xunit;

// The login request each platform's strategy builds, the launch parameters it reads, the phone it describes.
public class LoginTests : ServerTest
{
	/// <summary>
	/// Gives the lowercase hex MD5 of the UTF-8 bytes, the form the default strategy sends as its
	/// password.
	/// </summary>
	static string Md5(string s)
	{
		return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(s))).ToLower();
	}

	// Channel | account | token | nick name; "=name" stands for the launch parameter's value.
	static readonly string[] Channels =
	{
		"AQY|=uid|=uid =timestamp =sign|", "AS|as|=token|", "ASYX|asyx|=sid|", "AVTC|=username|=username =userid =accesstoken|",
		"BD|=uid|=uname =sign =auth_code|", "DW|=account|=sid =time|", "FD|feidou|=token =ip|", "GHOST|=uid|=uid|",
		"HJR|=uid|=uid =token =cp|", "HL_iOS|=uid|=uid =channel =channeluid =accesstoken =productid|", "HW|=uid|=accesstoken|",
		"JF|=uid|=token|", "JL|=mplayerid|=token|", "KAKAO|=user_id|=user_id =sdk_version =access_token|", "KG|=uid|=uid =unixtime|",
		"Korea_iOS|KoreaiOS|=token|", "LB|lb|=token|", "LB_iOS|lbiOS|=token|",
		"LJ|=username|=token =username =uid =channelid =productcode =channeluid =customparams|", "PPW|ppw|=username =sid =time|",
		"SG|=uid|=uid =session|", "VTC|=token|=token|", "WN|=uid|=uid =session|", "XMW|xmw|=auth_code|", "XSJ|xsj|=sessionid|",
		"XY_iOS|=uid|=uid =token|", "YL_iOS|=username|=username =token|", "YYB|=openid|=openid =pay_token =access_token =is_qq_login null|",
		"YYB_HL|=openid|=openid =pay_token =access_token =is_qq_login null|", "YYH|=uid|=ticket|",
		"FeiLiu|=uuid|=sign =uuid =timestamp|=nickname", "Apple|=uuid|=sign =uuid =timestamp|=nickname", "PP|pp|=sign|",
		"TB|=userid|=session|=nickname", "HMZS|=username||", "91|=uin|=uin =session|=nickname", "UC|uc|uc-sid|", "KY|ky|=tokenkey|",
		"Itools|=userid|=sessionid|", "91Android|=uin|=uin =session|=nickname", "MI|=uid|=uid =session|",
		"DL|=memberid|=memberid =token|=nickname", "WDJ|=uid|=uid =token|=nickname", "OPPO|oppo|=token =secret|",
		"DK|=uid|=uid =session|none", "FL_A|=uuid|=uuid =sign =timestamp|=nickname", "360|qh360|=accesstoken|",
		"egame|egame|=accesstoken|", "MooGame|MooGame|=accesstoken|", "LX|lx|=token|", "JS|=userid|=session =userid|",
		"MZW|mzw|=token|", "AZ|az|=sid|", "BBG|=uid|=authtoken|", "YX|=uid|=uid|", "YW|=uid|=uid =token|",
	};

	/// <summary>
	/// Each launch parameter's value is v_ plus its name, so =uid means v_uid, while literals such
	/// as uc-sid and empty fields pass through unchanged.
	/// </summary>
	static string Value(string v)
	{
		return v.StartsWith("=") ? "v_" + v.Substring(1) : v;
	}

	/// <summary>
	/// Builds the request fields as the server prints them, up to the device block. It writes one
	/// token line per element and a nick-name line only when nick is non-empty.
	/// </summary>
	static string Request(string account, string password, string[] token, string nick)
	{
		return "  account: \"" + account + "\"\n  password: \"" + password + "\"\n  ext_params: \"type=zw\"\n"
			+ "  client_version {\n    major: 1\n    minor: 0\n    build: 0\n    revision: 0\n  }\n"
			+ string.Concat(token.Select(t => "  token: \"" + t + "\"\n")) + (nick == "" ? "" : "  nick_name: \"" + nick + "\"\n");
	}

	[Fact]
	public void EachChannelsStrategyBuildsItsAccountPasswordAndToken()
	{
		GameServer("");
		TestPlatform platform = TestPlatform.Use();
		string[][] rows = Channels.Select(c => c.Split('|')).ToArray();
		// Collects every =name in the account, token and nick columns once, so one launch string
		// serves all rows.
		string[] names = rows.SelectMany(r => (r[1] + " " + r[2] + " " + r[3]).Split(' ')).Where(v => v.StartsWith("=")).Distinct().ToArray();
		// Keys are upper-cased, so =uid becomes UID=v_uid; the strategies find them because lookup
		// ignores case, as the parameter test shows with C.
		platform.Init(string.Join("&", names.Select(n => n.Substring(1).ToUpper() + "=" + Value(n))));
		// The row whose token is uc-sid reads it from UCGameSdk.sid and not from the launch
		// string.
		UCGameSdk.sid = "uc-sid";
		Assert.True(GameConnection.Connect());
		var expected = rows.Select(r => Request(Value(r[1]), "", r[2].Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(Value).ToArray(), Value(r[3]))).ToList();
		// Each strategy is created by reflection from its row's name with the same address, port,
		// account and password, so requests arrive in table order.
		foreach (string[] r in rows)
			((LoginStrategy)Activator.CreateInstance(Type.GetType("LoginStrategy_" + r[0] + ", Game"), "127.0.0.1", (ushort)1, "acc", "pw")).SendLoginRequestToGameServer("k1");
		foreach (string key in new[] { "k1", "" })
			LoginStrategy.Create("127.0.0.1", 1, "acc", "pw").SendLoginRequestToGameServer(key);
		expected.Add(Request("acc", Md5(Md5("pw") + "k1"), new string[0], ""));
		expected.Add(Request("acc", Md5("pw"), new string[0], ""));

		// Captures each printed request body up to its device block; Singleline lets the lazy .*?
		// span lines and stop at the first device block.
		Func<MatchCollection> sent = () => Regex.Matches(Printed, "recv LoginToServer {\n(.*?)  device {", RegexOptions.Singleline);
		TickUntil(() => sent().Count == expected.Count);
		Assert.Equal(expected, sent().Select(m => m.Groups[1].Value));
	}

	[Fact]
	public void LaunchParametersParseAppendAndClear()
	{
		TestPlatform p = TestPlatform.Use();
		// A=1 and a=2 share one key and the later wins; b has no value and reads as null; c=x=y
		// keeps everything after the first =; non-numeric, empty and missing values read as 0.
		p.Init("A=1&b&c=x=y&a=2&n=seven&e=");
		Assert.Equal("2", p.GetParamString("a"));
		Assert.Equal("x=y", p.GetParamString("C"));
		Assert.Null(p.GetParamString("b"));
		Assert.Equal(2, p.GetParamInt("a"));
		Assert.Equal(0, p.GetParamInt("n"));
		Assert.Equal(0, p.GetParamInt("e"));
		Assert.Equal(0, p.GetParamInt("missing"));
		p.Add("t", "t1");
		// Adding to an existing key appends with a comma and writes ints as text, and GamePL reads
		// the same store.
		p.Add("t", 5);
		Assert.Equal("t1,5", GamePL.GetParamString("t"));
		p.LogOut();
		Assert.Null(p.GetParamString("a"));
	}

	[Fact]
	public void DeviceInformationFallsBackAndClassifies()
	{
		// These device values are static, so they are saved here and restored in finally for the
		// other tests.
		string uuid = com.gartara.util.Content.deviceUUID;
		NetworkInfo network = ConnectivityManager.activeNetwork;
		try
		{
			TelephonyManager.deviceId = "861234567890123";
			Assert.Equal("861234567890123", GamePL.GetIMEI());
			// The IMEI falls back from deviceId to the device UUID, and to unknown when both are
			// empty.
			TelephonyManager.deviceId = "";
			com.gartara.util.Content.deviceUUID = "uuid-1";
			Assert.Equal("uuid-1", GamePL.GetIMEI());
			com.gartara.util.Content.deviceUUID = "";
			Assert.Equal("unknown", GamePL.GetIMEI());

			foreach (string c in new[] { "46000 中国移动", "46002 中国移动", "46007 中国移动", "46001 中国联通", "46006 中国联通",
				"46003 中国电信", "46005 中国电信", "46020 中国铁通", "31026 未知" })
			{
				// Only the first five characters of the subscriber id choose the carrier; a prefix
				// outside the listed ones, or no id, gives the default.
				TelephonyManager.subscriberId = c.Substring(0, 5) + "1234567890";
				Assert.Equal(c.Substring(6), GamePL.GetCarriar());
			}
			TelephonyManager.subscriberId = null;
			Assert.Equal("未知", GamePL.GetCarriar());

			// Each case is a type name, a telephony network type and the expected class. A wifi
			// name matches whatever its case, a mobile network is classed by networkType, and any
			// other type gives UNKOWN.
			foreach (string c in new[] { "wifi 0 WIFI", "MOBILE 13 3G", "mobile 3 3G", "MOBILE 4 2G", "MOBILE 11 2G", "MOBILE 0 2G", "ETHERNET 0 UNKOWN" })
			{
				string[] f = c.Split(' ');
				ConnectivityManager.activeNetwork = new NetworkInfo { typeName = f[0], connected = true };
				TelephonyManager.networkType = int.Parse(f[1]);
				Assert.Equal(f[2], GamePL.GetNetwork());
			}
			// A disconnected network, or none at all, gives UNKOWN.
			ConnectivityManager.activeNetwork = new NetworkInfo { typeName = "WIFI", connected = false };
			Assert.Equal("UNKOWN", GamePL.GetNetwork());
			ConnectivityManager.activeNetwork = null;
			Assert.Equal("UNKOWN", GamePL.GetNetwork());
		}
		finally
		{
			TelephonyManager.deviceId = null;
			TelephonyManager.subscriberId = null;
			TelephonyManager.networkType = 0;
			com.gartara.util.Content.deviceUUID = uuid;
			ConnectivityManager.activeNetwork = network;
		}
	}
}

// Stand-in for the phone's Java side of the game: UnityPlayer (the current activity, UnitySendMessage)
// and the game's activity with the platform SDK calls the C# side makes (HeyShell*, PlayerLogin) and
// the Android services it asks for. The SDK answers through UnitySendMessage, delivered to the named
// GameObject on the next frame, as Unity delivers messages from Java.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

namespace com.unity3d.player
{
	public class UnityPlayer
	{
		public static UnityPlayerActivity currentActivity = new UnityPlayerActivity();

		static readonly Queue<string[]> messages = new Queue<string[]>();
		static GameObject pump;

		/// <summary>Queues the message; the next frame calls method(arg) on the GameObject named obj.</summary>
		public static void UnitySendMessage(string obj, string method, string arg)
		{
			Debug.Log("UnitySendMessage " + obj + " " + method + " " + arg);
			lock (messages)
			{
				if (pump == null)
				{
					// the player started again: what was sent to the old one is lost with it
					messages.Clear();
					pump = new GameObject("UnityPlayer");
					pump.AddComponent<MessagePump>();
				}
				messages.Enqueue(new[] { obj, method, arg });
			}
		}

		class MessagePump : MonoBehaviour
		{
			void Update()
			{
				while (true)
				{
					string[] m;
					lock (messages)
					{
						if (messages.Count == 0)
							return;
						m = messages.Dequeue();
					}
					GameObject go = GameObject.Find(m[0]);
					if (go == null)
						Debug.Log("UnitySendMessage: no GameObject named " + m[0]);
					else
						go.SendMessage(m[1], m[2], SendMessageOptions.RequireReceiver);
				}
			}
		}
	}

	/// <summary>The game's activity: the platform SDK (login, logout, pay) and the system services.</summary>
	public class UnityPlayerActivity
	{
		/// <summary>The object the SDK answers when the game names none.</summary>
		const string SdkObject = "MessageHeyShellObject";
		/// <summary>The pay requests made, each {userID, roleID, serverID, orderID, extraData}.</summary>
		public static readonly List<string[]> payRequests = new List<string[]>();
		/// <summary>Billing answers unpaid: PaySuccessed is sent only while a test has set this.</summary>
		public static bool payAnswersPaid;
		string sdkObject = SdkObject;

		public string getPackageName() { return "com.gartara.game"; }

		public object getSystemService(string name)
		{
			if (name == "phone")
				return new android.telephony.TelephonyManager();
			if (name == "connectivity")
				return new android.net.ConnectivityManager();
			return null;
		}

		public void InitHeyShellAndroid(string obj, string gameID, string appVersion, string extraData)
		{
			sdkObject = string.IsNullOrEmpty(obj) ? SdkObject : obj;
			Debug.Log("HeyShell init: game " + gameID + ", version " + appVersion);
			UnityPlayer.UnitySendMessage(sdkObject, "InitSuccessed", "");
		}

		/// <summary>
		/// Logs this device's user in at once: "token:uid:ip", a new token each login, the user id this
		/// device's, the ip the address of that server in the server list.
		/// </summary>
		public void HeyShellLoginAndroid(string serverID, int loginFlag, string extraData)
		{
			string token = Guid.NewGuid().ToString("N");
			string uid = BitConverter.ToUInt32(MD5.HashData(Encoding.UTF8.GetBytes(com.gartara.util.Content._getDeviceUUID())), 0).ToString();
			UnityPlayer.UnitySendMessage(sdkObject, "LoginSuccessed", token + ":" + uid + ":" + ServerAddress(serverID));
		}

		public void HeyShellLogoutAdnroid(string userID, string serverID, string extraData)
		{
			UnityPlayer.UnitySendMessage(sdkObject, "LogoutSuccessed", userID ?? "");
		}

		public void HeyShellPayAndroid(string userID, string roleID, string serverID, string orderID, string extraData)
		{
			Debug.Log("HeyShell pay: user " + userID + ", role " + roleID + ", server " + serverID + ", order " + orderID);
			payRequests.Add(new[] { userID, roleID, serverID, orderID, extraData });
			if (payAnswersPaid)
				UnityPlayer.UnitySendMessage(sdkObject, "PaySuccessed", orderID);
		}

		public void PlayerLogin(string serverID)
		{
			Debug.Log("HeyShell player login: server " + serverID);
		}

		/// <summary>The Address column of serverlist.txt (ServerID, Name, Address, Port) for that server; "" if none.</summary>
		static string ServerAddress(string serverID)
		{
			string[] lines = File.ReadAllLines(Path.Combine(Application.streamingAssetsPath, "serverlist.txt"));
			for (int i = 1; i < lines.Length; i++)
			{
				string[] f = lines[i].Split('\t');
				if (f.Length >= 4 && f[0] == serverID)
					return f[2];
			}
			return "";
		}
	}
}

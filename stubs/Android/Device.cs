// Stand-in for the Android services the game asks about this device: the phone (device id, SIM,
// mobile network type) and the connectivity (the active network). Without a modem or a SIM the phone
// answers as Android does (null ids, network type 0); the active network is this machine's first
// interface that is up. Tests set the fields to stand for another phone.
using System.Linq;
using System.Net.NetworkInformation;

namespace android.telephony
{
	public class TelephonyManager
	{
		public static string deviceId;
		public static string subscriberId;
		/// <summary>TelephonyManager.NETWORK_TYPE_*: 0 unknown, 1 GPRS, 2 EDGE, 3 UMTS, ... 13 LTE.</summary>
		public static int networkType;

		public string getDeviceId() { return deviceId; }
		public string getSubscriberId() { return subscriberId; }
		public int getNetworkType() { return networkType; }
	}
}

namespace android.net
{
	public class NetworkInfo
	{
		public string typeName;
		public bool connected;

		public bool isConnected() { return connected; }
		public string getTypeName() { return typeName; }
	}

	public class ConnectivityManager
	{
		/// <summary>null when no network is up.</summary>
		public static NetworkInfo activeNetwork = ThisMachine();

		public NetworkInfo getActiveNetworkInfo() { return activeNetwork; }

		static NetworkInfo ThisMachine()
		{
			NetworkInterface ni = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n =>
				n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
			if (ni == null)
				return null;
			switch (ni.NetworkInterfaceType)
			{
				case NetworkInterfaceType.Wireless80211: return new NetworkInfo { typeName = "WIFI", connected = true };
				case NetworkInterfaceType.Ppp:
				case NetworkInterfaceType.Wwanpp:
				case NetworkInterfaceType.Wwanpp2: return new NetworkInfo { typeName = "MOBILE", connected = true };
				default: return new NetworkInfo { typeName = "ETHERNET", connected = true };
			}
		}
	}
}

using UnityEngine;

/// <summary>
/// Static wrappers that call methods with these names on the current Unity activity.
/// </summary>
public class HeyShellSDK
{
	/// <summary>
	/// A fresh activity reference is fetched on every access; nothing is cached. The private setter
	/// is empty, so assignments are ignored.
	/// </summary>
	public static AndroidJavaObject javaObject
	{
		get 
		{
			AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");  
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
			return jo;
		}
		private set{}
		
	}

	/// <summary>
	/// initHeyShell
	/// </summary>
	/// <param name="obj"><see cref="string"/></param>
	/// <param name="gameID"><see cref="string"/></param>
	/// <param name="appVersion"><see cref="string"/></param>
	/// <param name="extraData"><see cref="string"/></param>
	public static void InitHeyShell(string obj, string gameID, string appVersion, string extraData)
	{
		javaObject.Call("InitHeyShellAndroid", new object[] {obj, gameID, appVersion, extraData}); 
	}

	/// <summary>
	/// onHeyShellLogin
	/// </summary>
	/// <param name="serverID"><see cref="string"/></param>
	/// <param name="loginFlag"><see cref="int"/></param>
	/// <param name="extraData"><see cref="string"/></param>
	public static void HeyShellLogin(string serverID, int loginFlag, string extraData) 
	{
		javaObject.Call("HeyShellLoginAndroid", new object[] {serverID, loginFlag, extraData}); 
	}


	/// <summary>
	/// onHeyShellLogout
	/// </summary>
	/// <param name="userID"><see cref="string"/></param>
	/// <param name="serverID"><see cref="string"/></param>
	/// <param name="extraData"><see cref="string"/></param>
	public static void HeyShellLogout(string userID, string serverID, string extraData)
	{
		// The Java method name must match the host exactly as written, including its spelling.
		javaObject.Call("HeyShellLogoutAdnroid", new object[] {userID, serverID, extraData}); 
	}

	/// <summary>
	/// onHeyShellPay
	/// </summary>
	/// <param name="userID"><see cref="string"/></param>
	/// <param name="roleID"><see cref="string"/></param>
	/// <param name="serverID"><see cref="string"/></param>
	/// <param name="orderID"><see cref="string"/></param>
	/// <param name="extraData"><see cref="string"/></param>
	public static void HeyShellPay(string userID, string roleID, string serverID, string orderID, string extraData)  
	{
		javaObject.Call("HeyShellPayAndroid", new object[] {userID, roleID, serverID, orderID, extraData});
	}


	/// <summary>
	/// on Player Login
	/// </summary>
	/// <param name="serverID"><see cref="string"/></param>
	public static void PlayerLogin(string serverID)  
	{
		javaObject.Call("PlayerLogin", new object[] {serverID});
	}

}

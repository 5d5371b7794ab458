/*
 * Static bridge between the game and the mobile platform layer. OnInit creates the one shared
 * GamePlatform object and, when it exists, starts its setup, records the first launch and starts
 * statistics; the platform later reports back through OnSetupDone. Most game-side calls (login,
 * logout, payment, player events) go to that platform when it is non-null and fall back to a fixed
 * default otherwise. The On* callbacks carry platform results back into game UI and managers.
 * Android helpers query the current activity and system services for device, carrier and network
 * details, and the Statistics region passes lifecycle events to an optional statistics reporter.
 */
using UnityEngine;
using System;
using System.IO;
using LitJson;
using MsgPacket;

static class GamePL
{
	/// <summary>
	/// Result handler for platform setup; OnInit stores it and OnSetupDone invokes it with the
	/// platform's result.
	/// </summary>
	public delegate void SetupCallback(bool success);
	/// <summary>
	/// Holds only the most recent handler, since OnInit assigns rather than adds; stays null until
	/// OnInit finds a platform.
	/// </summary>
	static private event SetupCallback setup_callback;

    /// <summary>
    /// Returns true when a platform object exists and its setup has started, with the outcome
    /// delivered later through OnSetupDone; without a platform the callback runs at once with true
    /// and the method returns false.
    /// </summary>
    public static bool OnInit(SetupCallback callback)
    {
        OnSetupPlatfrom();

        if (platform != null )
        {
			// Stored before Setup runs, so a result reported through OnSetupDone during Setup
			// itself still reaches the caller.
			setup_callback = callback;
			platform.Setup();

            // The first-launch check and the statistics start run only on the platform path.
            CheckDeviceFirstOpen();
            StatisticsStart();
            return true;
        }
        else
        {
			callback(true);
            return false;
        }
    }


    public static AccountType AccountType
    {
        get
        {
            if (platform != null)
            {
                return platform.GetAccountType();
            }
            // Default account type used when no platform object exists.
            return AccountType.zw;
        } 
    }
  

    /// <summary>
    /// Set by OnSetupPlatfrom; while it is null the forwarding members return their fixed defaults.
    /// </summary>
    static GamePlatform platform = null;


    private static void OnSetupPlatfrom()
    {
        // GetJavaClass returns null on failure; the notify service is then not started, and the
        // platform object is still created.
        AndroidJavaObject java_class_o = GetJavaClass("com.gartara.util.GartaraNotifyService");
        if (java_class_o != null)
        {
            java_class_o.CallStatic("startService");
        }

		platform = HeyShellUnity.CreateGameHeyShellObject();
    }

    public static GamePlatform GetPlatform()
    {
        return platform;
    }


    public static bool OnSetupLogin()
    {
        if (platform != null)
        {
            platform.ShowLoginWindow();
            return true;
        }
        return false;
    }

    public static bool OnLogOut()
    {
        if (platform != null)
        {
            platform.LogOut();
            return true;
        }
        return false;
    }


    public static bool OnExitPage()
    {
        if (platform != null)
        {
            return platform.ExitPage();
        }
        return false;

    }

    /// <summary>
    /// Platform exit runs first, then StatisticsEnd, which also closes the in-game player session;
    /// StatisticsEnd runs even without a platform.
    /// </summary>
    public static void OnExit()
    {

        if (platform != null)
        {
            platform.Exit();
        }

        StatisticsEnd();
    }

    public static void OnLoginVerify(IntPtr dbPlayerListPtr)
    {
    }


    /// <summary>
    /// Tells the platform first, then reports the current player's name, level and server to
    /// statistics and records a login success, in that order.
    /// </summary>
    public static void OnPlayerLogin()
    {
        MyDebug.Log("------OnPlayerLogin Call------");

        if (platform != null)
        {
            platform.PlayerLogin();
        }

        StatisticsGettingGameWorld(MainPlayer.Instance.Name, MainPlayer.Instance.Level, Global.server_id, Global.server_name);
        StatisticsLoginSuccess();
    }

    public static void OnPlayerCreate(string name)
    {
        if (platform != null)
        {
            platform.PlayerCreate(name);
        }
    }

    public static void OnPlayerLevelUp(int level)
    {
        if (platform != null)
        {
            platform.PlayerLevelUp(level);
        }
    }
			
    /// <summary>
    /// Only the amount goes into the order request; no extra tokens are passed, so
    /// SendOrderIdRequest receives an empty paras array.
    /// </summary>
    static public void RequestOrderId(int amount, string productid)
    {
        SendOrderIdRequest(amount);
    }

	
	/// <summary>
	/// Builds a RequestOrder with the tokens and amount, sends it and disposes it when the using
	/// block ends.
	/// </summary>
	static private void SendOrderIdRequest(int amount, params string[] paras)
    {
        MyDebug.Log("SendOrderIdRequest() : amount=" + amount);
        if (paras != null)
        {
            MyDebug.Log("SendOrderIdRequest() : paras=" + paras);
        }

		using (RequestOrder request = new RequestOrder())
		{
            request.SetTokens(paras);
            request.SetAmount(amount);
			request.Send();
		}
    }

    public static void PayApplePlatform(int amount, string productid)
    {
        // The third argument is amount / 100 in integer division, so an amount of 650 passes 6.
        platform.PayAsyn(productid, amount, amount / 100, Global.server_id.ToString());
    }

    public static void RequestVerification(params string[] receipt)
    {
        using (RequestOrderVerify request = new RequestOrderVerify())
        {
            request.SetReceipt(receipt);
            request.Send();
        }
    }

    public static void OnOrderResult(long order_id, int amount, string product_id, string transaction_id)
    {
    }
    /// <summary>
    /// Order id and amount from the most recent OnStartOrder, read by OnPayCanceled; both stay 0
    /// until an order starts.
    /// </summary>
    static long SCurrentPayOrderId = 0;
    static int SCurrentPayAmount = 0;
    public static void OnStartOrder(long order_id, int amount, string[] tokens = null)
    {
        SCurrentPayOrderId = order_id;
        SCurrentPayAmount = amount;

		// The tokens overload is chosen only when tokens is non-null. amount / 100 is integer
		// division done before the multiply, so 650 with an RMB_amount of 10 gives 6 * 10 = 60,
		// and 699 gives the same.
		if (platform != null) {
            if (tokens !=null) {
                platform.PayAsyn(order_id.ToString(), amount, (int)(amount / 100 * MiscPayConfig.config.RMB_amount), Global.server_id.ToString(), tokens);
            } else {
                platform.PayAsyn(order_id.ToString(), amount, (int)(amount / 100 * MiscPayConfig.config.RMB_amount), Global.server_id.ToString());
            }
        }
    }
    private static void CancelPayOrder(long orderid, int amount)
    {

    }

    public static ChargeChannel GetPayChannel()
    {
        if (platform != null)
        {
            return platform.GetPayChannel();
        }
        return ChargeChannel.no;
    }

    /// <summary>
    /// Returns null when there is no platform, so callers have to handle a missing strategy.
    /// </summary>
    public static LoginStrategy OnCreateLoginStrategy(string IP, ushort port, string account, string pwd)
    {
        if (platform != null)
        {
            return platform.CreateLoginStrategy(IP, port, account, pwd);
        }

        return null;
    }

    /// <summary>
    /// Completes the setup started by OnInit by passing the platform's result to the stored
    /// handler; does nothing if OnInit never stored one.
    /// </summary>
    public static void OnSetupDone(bool success)
    {
		if(setup_callback != null)
		{
			setup_callback(success);
		}
    }
    public static void OnCancelLogin()
    {
        GameManager.Instance.ReturnToLogin();
    }
    /// <summary>
    /// When Global.IsSoutheastAsia is set, the login UI connects straight to the server; otherwise
    /// it goes through SeverPress.
    /// </summary>
    public static void OnLoginSuccess()
    {
        if (Global.IsSoutheastAsia)
        {
            GameLoginUI.instance_.LoginToServer();
        }
        else
        {
            GameLoginUI.instance_.SeverPress();
        }
    }

    public static void OnLogoutSuccess()
    {
        GameManager.Instance.ReturnToLogin();
    }

    /// <summary>
    /// Uses the order stored by OnStartOrder, so a cancel with no prior order passes id 0 and
    /// amount 0.
    /// </summary>
    public static void OnPayCanceled()
    {
        CancelPayOrder(SCurrentPayOrderId, SCurrentPayAmount);
    }
    public static void OnPaySuccess()
    {
        GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.RECHARGE_ORDER_SUECCESED), false, 0, 40, 1.5f);
    }
    public static void OnSetAccountSuccess()
    {

    }

    public static string GetAppKey()
    {
        if (platform != null)
        {
            return platform.GetAppKey();
        }
        return string.Empty;
    }

    /// <summary>
    /// Null when there is no platform, which matches the platform's own result for a missing name.
    /// </summary>
    public static string GetParamString(string name)
    {
        if (platform != null)
        {
            return platform.GetParamString(name);
        }
        return null;
    }

    /// <summary>
    /// Gets the current Unity activity through the UnityPlayer class and invokes the named Java
    /// method with args; the using blocks dispose both Java handles.
    /// </summary>
    public static void MainActivityCall(string methodName, params System.Object[] args)
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call(methodName, args);
            }
        }
    }

    /// <summary>
    /// Any failure to reach the current activity yields null instead of an exception.
    /// </summary>
    public static AndroidJavaObject GetJavaObject()
    {
        try
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            return jc.GetStatic<AndroidJavaObject>("currentActivity");
        }
        catch (Exception e)
        {
            return null;
        }

    }

    /// <summary>
    /// Returns null instead of throwing when the Java class cannot be created.
    /// </summary>
    public static AndroidJavaClass GetJavaClass(string className)
    {
        try
        {
            return new AndroidJavaClass(className);

        }
        catch (Exception e)
        {
            return null;
        }

    }

    public static string GetAndroidMetadata(string metaDataName)
    {
        AndroidJavaClass jc = GetJavaClass("com.gartara.util.Content");
        return jc.CallStatic<string>("getMetaDataValue", metaDataName);
    }

    /// <summary>
    /// Tries the phone service's device id, then the helper class's _getDeviceUUID when that is
    /// null or empty, and finally the literal unknown, so a returned value is never empty.
    /// </summary>
    public static string GetIMEI()
    {
        string imei = string.Empty;

        AndroidJavaObject jo = GetJavaObject();
        AndroidJavaObject manager = jo.Call<AndroidJavaObject>("getSystemService", "phone");
        imei = manager.Call<string>("getDeviceId");

        if (string.IsNullOrEmpty(imei))
        {
            imei = GetJavaClass("com.gartara.util.Content").CallStatic<string>("_getDeviceUUID");
            MyDebug.Log("imei uuid: " + imei);
        }
		MyDebug.Log("imei : " + imei);
		
        if (string.IsNullOrEmpty(imei))
        {
            imei = "unknown";
        }

        return imei;
    }
    /// <summary>
    /// Returns an empty string when the activity, service or subscriber id lookup throws.
    /// </summary>
    public static string GetIMSI()
    {

        try
        {
            AndroidJavaObject jo = GetJavaObject();
            AndroidJavaObject manager = jo.Call<AndroidJavaObject>("getSystemService", "phone");
            return manager.Call<String>("getSubscriberId");
        }
        catch (Exception e)
        {
            return string.Empty;
        }

    }

    /// <summary>
    /// Matches the subscriber id against fixed five-digit prefixes and returns one label per prefix
    /// group. No match, a null id (StartsWith then throws) or any other exception all give the
    /// unknown label.
    /// </summary>
    public static string GetCarriar()
    {
        try
        {
            AndroidJavaObject jo = GetJavaObject();
            AndroidJavaObject manager = jo.Call<AndroidJavaObject>("getSystemService", "phone");
            string imsi = manager.Call<String>("getSubscriberId");
            if (imsi.StartsWith("46000") || imsi.StartsWith("46002") || imsi.StartsWith("46007"))
            {
                return "中国移动";

            }
            else if (imsi.StartsWith("46001") || imsi.StartsWith("46006"))
            {
                return "中国联通";

            }
            else if (imsi.StartsWith("46003") || imsi.StartsWith("46005"))
            {
                return "中国电信";
            }
            else if (imsi.StartsWith("46020"))
            {
                return "中国铁通";
            }
            else
            {
                return "未知";
            }

        }
        catch (Exception e)
        {
            return "未知";
        }

    }

    /// <summary>
    /// Reports WIFI, 3G or 2G for a connected network, with the mobile split decided by
    /// IsFastMobileNetwork. No active network, a disconnected one, any other type or any exception
    /// all give UNKOWN.
    /// </summary>
    public static string GetNetwork()
    {
        try
        {
            AndroidJavaObject jo = GetJavaObject();
            AndroidJavaObject manager = jo.Call<AndroidJavaObject>("getSystemService", "connectivity");
            AndroidJavaObject networkInfo = manager.Call<AndroidJavaObject>("getActiveNetworkInfo");

            if (networkInfo != null)
            {
                bool isConnected = networkInfo.Call<bool>("isConnected");

                if (isConnected)
                {

                    string type = networkInfo.Call<string>("getTypeName");
                    // Upper-cased so the type name matches whatever case Android reports.
                    type = type.ToUpper();
                    if (type.Equals("WIFI"))
                    {
                        return "WIFI";
                    }
                    else if (type.Equals("MOBILE"))
                    {
                        if (IsFastMobileNetwork())
                        {
                            return "3G";
                        }
                        else
                        {
                            return "2G";
                        }

                    }
                    else
                    {
                        return "UNKOWN";
                    }
                }
            }
            return "UNKOWN";
        }
        catch (Exception e)
        {
            return "UNKOWN";
        }
    }
    /// <summary>
    /// Empty when there is no platform; otherwise the platform's value, logged before it is
    /// returned.
    /// </summary>
    public static string GetAdId()
    {
        string ADID = string.Empty;
        if (platform != null)
        {
            ADID = platform.GetADID();
            MyDebug.Log("-----ADID-----" + ADID.ToString());
        }
        return ADID;
    }


    /// <summary>
    /// Classifies the phone service's integer network type: codes 3, 5, 6, 8, 9, 10, 12, 13, 14 and
    /// 15 count as fast, while 1, 2, 4, 7, 11 and any unlisted value, 0 included, count as slow.
    /// </summary>
    public static bool IsFastMobileNetwork()
    {
        AndroidJavaObject jo = GetJavaObject();
        AndroidJavaObject manager = jo.Call<AndroidJavaObject>("getSystemService", "phone");
        int networkType = manager.Call<int>("getNetworkType");
        switch (networkType)
        {
            case 1:
            case 2:
            case 4:
            case 7:
                return false;
            case 3:
            case 5:
            case 6:
            case 8:
            case 9:
            case 10:
            case 12:
            case 14:
            case 15:
                return true;
            case 13:
                return true;
            case 11:
                return false;
            default:
                return false;
        }
    }

    /// <summary>
    /// Passes a fixed output file path inside persistentDataPath, plus the given patch file, to the
    /// helper class's static PatchClient.
    /// </summary>
    public static void PatchClient(string patch_file)
    {
        AndroidJavaClass jc = GetJavaClass("com.gartara.util.Content");
        jc.CallStatic("PatchClient", Application.persistentDataPath + "/sgzs_new.apk", patch_file);
    }



    #region Statistics

    /// <summary>
    /// Uses a marker file in persistentDataPath to detect the first launch. When the file is
    /// missing, it is created with the package name and the date, the statistics reporter is told,
    /// and the method returns true; once the file exists, every later call returns false.
    /// </summary>
    public static bool CheckDeviceFirstOpen()
    {
        string szPath = Application.persistentDataPath + "/install.txt";
		if (!File.Exists(szPath))
        {
			StreamWriter write_stream = File.CreateText(szPath);
			write_stream.AutoFlush = true;

			JsonWriter writer = new JsonWriter(write_stream);

			GameStatistics_ReYun.InstallFormat json = new GameStatistics_ReYun.InstallFormat();
			json.package = "unknown";
           
			json.package = GetJavaObject().Call<string>("getPackageName");
			// Date only, formatted year-month-day, in local time.
			json.time = System.DateTime.Now.ToString("yyyy-MM-dd");
			writer.IndentValue = 2;
			writer.PrettyPrint = true;
			// Pretty-printed with a two-space indent; AutoFlush pushes the text to the file as it
			// is written, before Close.
			JsonMapper.ToJson(json, writer);

			write_stream.Close();

            MyDebug.Log("-------------------------------------SGZS First Install-----------------------------------");

			if (StatisticsPlatform != null)
			{
				StatisticsPlatform.OnFirstOpen();
            }
            return true;
        }
        return false;
    }






    /// <summary>
    /// Optional statistics reporter; each Statistics* method skips the reporter call while this is
    /// null.
    /// </summary>
    static GameStatisticsPlatform StatisticsPlatform;

    public static void SetStatisticsPlatform()
    {
		
    }


    public static void StatisticsStart()
    {
        if (StatisticsPlatform != null)
        {
            StatisticsPlatform.OnStart();
        }

    }

    /// <summary>
    /// Closes the player's game session before the reporter is told, and only when a player exists
    /// and the game is in play.
    /// </summary>
    public static void StatisticsEnd()
    {
        if (MainPlayer.Instance != null && GameManager.isInGame)
        {
            MainPlayer.Instance.OperateCloseGame();
        }

        if (StatisticsPlatform != null)
        {
            StatisticsPlatform.OnEnd();
        }

    }

    public static void StatisticsClickLogin()
    {
        if (StatisticsPlatform != null)
        {
            StatisticsPlatform.OnClickLogin();
        }
    }
    public static void StatisticsLoginSuccess()
    {
        if (StatisticsPlatform != null)
        {
            StatisticsPlatform.OnLoginSuccess();
        }
    }
    public static void StatisticsSelectServer(string serverName)
    {
        if (StatisticsPlatform != null)
        {
            StatisticsPlatform.OnSelectServer(serverName);
        }
    }
    public static void StatisticsCreateRoleUI()
    {
        if (StatisticsPlatform != null)
        {
            StatisticsPlatform.OnCreateRoleUI();
        }
    }
    /// <summary>
    /// Also tells the platform about the new role through OnPlayerCreate, whether or not a reporter
    /// is set.
    /// </summary>
    public static void StatisticsCreateAndStartGame(string roleName, int occupation)
    {
        if (StatisticsPlatform != null)
        {
            StatisticsPlatform.OnCreateAndStartGame(roleName, occupation);
        }

        OnPlayerCreate(roleName);
    }
    /// <summary>
    /// Opens the player's game session when in game, then passes the world details to the reporter.
    /// </summary>
    public static void StatisticsGettingGameWorld(string name, int level, int serverId, string serverName)
    {
        if (MainPlayer.Instance != null && GameManager.isInGame)
        {
            MainPlayer.Instance.OperateOpenGame();
        }
        if (StatisticsPlatform != null)
        {
            StatisticsPlatform.OnGettingGameWorld(name, level, serverId, serverName);
        }
    }
    /// <summary>
    /// Reports first, then passes the level on to the platform through OnPlayerLevelUp.
    /// </summary>
    public static void StatisticsLevelUp(string name, int level)
    {
        MyDebug.Log("Statistics LevelUp");
        if (StatisticsPlatform != null)
        {
            StatisticsPlatform.OnLevelUp(name, level);
        }

        OnPlayerLevelUp(level);
    }

    /// <summary>
    /// Called repeatedly; any throttling is left to the reporter, such as the 300-second gate in
    /// GameStatistics_ReYun.
    /// </summary>
    public static void StatisticsHeartBeat()
    {
        if (StatisticsPlatform != null)
        {
            StatisticsPlatform.OnHeartBeat();
        }
    }

    #endregion
}

/*
 * Implements GamePlatform on top of HeyShellSDK for account type fd. Each platform hook forwards
 * to an SDK call built from the current server id, the player's original account or name, and
 * login strategies are LoginStrategy_FD. SDK results come back through the public one-string
 * methods, which report to GamePL. A successful login first calls base.LogOut, then stores the
 * token and ip parsed from the result.
 */
using UnityEngine;
using com.dorsaro.mivoro;

internal class HeyShellUnity : GamePlatform
{
    private const string AppKey = "YOUR_APP_KEY";
    private const string AppID = "YOUR_APP_ID";//appID

    public static GamePlatform CreateGameHeyShellObject()
    {
        GameObject msgObject_ = new GameObject("MessageHeyShellObject");
        GameObject.DontDestroyOnLoad(msgObject_);

        return msgObject_.AddComponent<HeyShellUnity>();
    }

    public override AccountType GetAccountType()
    {
        return AccountType.fd;
    }

    public override string GetAppKey()
    {
        return AppKey;
    }

    public override void Setup()
    {
        // Setup reports success right after starting init; InitSuccessed reports setup done again
        // when the SDK answers.
        HeyShellSDK.InitHeyShell("", AppID, "1", "Init");
        MyDebug.Log("2、Set up Init");
        GamePL.OnSetupDone(true);
    }

    public override void ShowLoginWindow()
    {
        HeyShellSDK.HeyShellLogin(Global.server_item.ServerID.ToString(), 0, "login");
        MyDebug.Log("serverID"+Global.server_item.ServerID.ToString());
    }

    public override void PlayerLogin()
    {
        HeyShellSDK.PlayerLogin (Global.server_id.ToString());
    }

    public override void LogOut()
    {
        base.LogOut();
        HeyShellSDK.HeyShellLogout(MainPlayer.Instance.GetOriginalAccount(),Global.server_id.ToString(),"");
    }

    public override void Exit()
    {
        // Ends the process at once, without going through Application.Quit.
        System.Diagnostics.Process.GetCurrentProcess().Kill();
    }

    public override void PayAsyn(string order_id, int amount, int yuanbao, string server_id)
    {
        // Passes the original account, player name, Global.server_id and order_id.
        HeyShellSDK.HeyShellPay(MainPlayer.Instance.GetOriginalAccount(), MainPlayer.Instance.Name, Global.server_id.ToString(), order_id, "");
    }

    public override LoginStrategy CreateLoginStrategy(string IP, ushort port, string accout, string passoword)
    {
        return new LoginStrategy_FD(IP, port, accout, passoword);
    }

    public void InitSuccessed(string result)
    {

        GamePL.OnSetupDone(true);
        MyDebug.Log("3、callback Init");

    }
    public void LoginSuccessed(string result)
    {
        // The result is colon-separated: field 0 is the token or "fail", field 2 is the ip, and
        // field 1 is not read. "t:x:h" stores token t and ip h. A result that is not "fail" needs
        // at least three fields, or res[2] throws IndexOutOfRangeException. A "fail" result
        // changes nothing.
        string[] res = result.Split(':');
        if (res[0] != "fail")
        {
            base.LogOut();
            AddParamString("token", res[0]);
            AddParamString("ip", res[2]);
            GamePL.OnLoginSuccess();
        }

    }
    public void LogoutSuccessed(string result)
    {
        GamePL.OnLogoutSuccess();

    }
    public void PaySuccessed(string result)
    {
        GamePL.OnPaySuccess();

    }
}

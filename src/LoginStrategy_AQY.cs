/*
 * Logs in by filling the LoginStrategy hooks from GamePL parameters: the "uid" parameter becomes
 * the account, no password is sent, and the token is built from uid, timestamp and sign when the
 * packet is prepared.
 */
using UnityEngine;


/// <summary>
/// 爱奇艺登录
/// </summary>
class LoginStrategy_AQY : LoginStrategy
{

    public LoginStrategy_AQY(string serverAddr, ushort serverPort, string account, string pwd)
        :
            base(serverAddr, serverPort, account, pwd)
    {

        // Account is taken from the "uid" parameter instead of the account argument handed to the
        // base constructor.
        Account = GamePL.GetParamString("uid");
        Password = string.Empty;
    }

    protected override string BuildAccount(string account)
    {
        return account;
    }
    /// <summary>
    /// Neither password nor randomKey is used; this hook always yields an empty string, matching
    /// the empty Password set above.
    /// </summary>
    protected override string BuildPassword(string password, string randomKey)
    {

        return string.Empty;
    }
    protected override void BuildToken(MsgPacket.LoginToServer pck)
    {


        // Three entries, in this order: uid, timestamp, sign.
        pck.SetToken(new string[] { GamePL.GetParamString("uid"), GamePL.GetParamString("timestamp"), GamePL.GetParamString("sign") });

    }
}

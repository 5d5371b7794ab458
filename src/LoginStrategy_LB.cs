/*
 * Logs in with the fixed account "lb" and an empty password, and sends a one-entry token from the
 * "token" parameter.
 */
using UnityEngine;

/// <summary>
/// LB渠道的登录
/// </summary>
class LoginStrategy_LB : LoginStrategy
{

    public LoginStrategy_LB(string serverAddr, ushort serverPort, string account, string pwd)
        :
            base(serverAddr, serverPort, account, pwd)
    {

        // The literal replaces the constructor's account argument.
        Account = "lb";
        Password = string.Empty;
    }

    protected override string BuildAccount(string account)
    {
        return account;
    }
    protected override string BuildPassword(string password, string randomKey)
    {

        // randomKey is ignored; no password is sent.
        return string.Empty;
    }
    protected override void BuildToken(MsgPacket.LoginToServer pck)
    {

        // A single token entry; the trailing comma adds no element.
        pck.SetToken(new string[] { GamePL.GetParamString("token"), });
    }
}

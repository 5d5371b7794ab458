/*
 * Logs in with "uid" as the account and an empty password, and sends a token holding only the
 * "accesstoken" parameter.
 */
using UnityEngine;

/// <summary>
/// 华为渠道登录
/// </summary>
class LoginStrategy_HW : LoginStrategy
{

    public LoginStrategy_HW(string serverAddr, ushort serverPort, string account, string pwd)
        :
            base(serverAddr, serverPort, account, pwd)
    {

        // uid serves only as the account here; it does not appear in the token.
        Account = GamePL.GetParamString("uid");
        Password = string.Empty;
    }

    protected override string BuildAccount(string account)
    {
        return account;
    }
    protected override string BuildPassword(string password, string randomKey)
    {

        // password and randomKey are both ignored.
        return string.Empty;
    }
    protected override void BuildToken(MsgPacket.LoginToServer pck)
    {

        // The key is spelled all in lower case, "accesstoken", and it is the only entry.
        pck.SetToken(new string[] { GamePL.GetParamString("accesstoken"), });
    }
}

/*
 * Logs in with the fixed account "xmw", which is logged, and an empty password, and sends a
 * one-entry token from the "auth_code" parameter.
 */
using UnityEngine;

/// <summary>
/// 铃铛登录
/// </summary>
class LoginStrategy_XMW : LoginStrategy
{

    public LoginStrategy_XMW(string serverAddr, ushort serverPort, string account, string pwd)
        :
            base(serverAddr, serverPort, account, pwd)
    {

        // The literal overrides the constructor's account argument.
        Account = "xmw";
        // Logs the fixed literal, so this line always prints the same value.
        MyDebug.Log("devlog++++LoginStrategy_XMW+++++++++++++" + Account);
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

        // Only auth_code is sent.
        pck.SetToken(new string[]{GamePL.GetParamString("auth_code")});
    }
}

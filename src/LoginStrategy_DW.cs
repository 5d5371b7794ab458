/*
 * Logs in with the account read from the "account" parameter and an empty password, and sends a
 * token pairing "sid" with "time".
 */
using UnityEngine;

/// <summary>
/// 当乐渠道登录
/// </summary>
class LoginStrategy_DW : LoginStrategy
{

    public LoginStrategy_DW(string serverAddr, ushort serverPort, string account, string pwd)
        :
            base(serverAddr, serverPort, account, pwd)
    {

        // The key "account" is looked up in the parameters; the constructor's own account argument
        // is not used.
        Account = GamePL.GetParamString("account");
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

        // Two entries in this order: sid first, then time.
        pck.SetToken(new string[] { GamePL.GetParamString("sid"), GamePL.GetParamString("time") });
    }
}

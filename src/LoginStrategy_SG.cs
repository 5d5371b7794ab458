/*
 * Logs in with "uid" as the account and an empty password, and sends a two-entry token of uid and
 * session.
 */
using UnityEngine;
/// <summary>
/// 四谷的登录
/// </summary>
class LoginStrategy_SG : LoginStrategy
{

    public LoginStrategy_SG(string serverAddr, ushort serverPort, string account, string pwd)
        :
            base(serverAddr, serverPort, account, pwd)
    {

        // The uid parameter replaces the constructor's account argument.
        Account = GamePL.GetParamString("uid");
        Password = string.Empty;
    }

    protected override string BuildAccount(string account)
    {
        return account;
    }
    protected override string BuildPassword(string password, string randomKey)
    {

        // randomKey is unused; the result is always empty.
        return string.Empty;
    }
    protected override void BuildToken(MsgPacket.LoginToServer pck)
    {

        // Two entries in this order: uid, then session.
        pck.SetToken(new string[] { GamePL.GetParamString("uid"), GamePL.GetParamString("session"), });
    }
}

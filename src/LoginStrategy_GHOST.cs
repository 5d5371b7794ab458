/*
 * Logs in with the "uid" parameter serving both as the account and as the only token entry, and
 * with an empty password.
 */
using UnityEngine;

/// <summary>
/// 鬼魂渠道登录
/// </summary>
class LoginStrategy_GHOST : LoginStrategy
{

    public LoginStrategy_GHOST(string serverAddr, ushort serverPort, string account, string pwd)
        :
            base(serverAddr, serverPort, account, pwd)
    {

        // The same uid value is read again in BuildToken and sent as the token.
        Account = GamePL.GetParamString("uid");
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

        // The token holds only uid; the trailing comma adds no second entry.
        pck.SetToken(new string[] { GamePL.GetParamString("uid"), });
    }
}

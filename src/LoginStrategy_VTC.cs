/*
 * Logs in with the "token" parameter serving both as the account and as the only token entry, and
 * with an empty password.
 */
using UnityEngine;
/// <summary>
/// VTC渠道登录
/// </summary>
class LoginStrategy_VTC : LoginStrategy
{

    public LoginStrategy_VTC(string serverAddr, ushort serverPort, string account, string pwd)
        :
            base(serverAddr, serverPort, account, pwd)
    {

        // The account here is the token value itself, not a user id or the constructor's argument.
        Account = GamePL.GetParamString("token");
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
        // The same token value is sent again as the sole entry.
        pck.SetToken(new string[] { GamePL.GetParamString("token"), });
    }
}

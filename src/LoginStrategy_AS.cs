/*
 * Logs in with the fixed account name "as" and an empty password, and identifies the player only
 * through the single "token" parameter put into the login packet.
 */
using UnityEngine;
/// <summary>
/// 年夜三国渠道登录
/// </summary>
class LoginStrategy_AS : LoginStrategy
{

    public LoginStrategy_AS(string serverAddr, ushort serverPort, string account, string pwd)
        :
            base(serverAddr, serverPort, account, pwd)
    {

        // The fixed literal replaces whatever account argument was passed to the constructor.
        Account = "as";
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
        // One-element array; the trailing comma adds no second entry.
        pck.SetToken(new string[] { GamePL.GetParamString("token"), });
    }
}

/*
 * Logs in with the fixed account "asyx" and an empty password, and sends a token holding only the
 * "sid" parameter.
 */
using UnityEngine;

/// <summary>
/// 闲事养鲜渠道登录
/// </summary>
class LoginStrategy_ASYX : LoginStrategy
{

    public LoginStrategy_ASYX(string serverAddr, ushort serverPort, string account, string pwd)
        :
            base(serverAddr, serverPort, account, pwd)
    {

        // The literal overrides the constructor's account argument.
        Account = "asyx";
        Password = string.Empty;
    }

    protected override string BuildAccount(string account)
    {
        return account;
    }
    /// <summary>
    /// password and randomKey are both ignored; nothing password-based reaches the packet.
    /// </summary>
    protected override string BuildPassword(string password, string randomKey)
    {

        return string.Empty;
    }
    protected override void BuildToken(MsgPacket.LoginToServer pck)
    {



        // Only sid is sent; the trailing comma adds no element.
        pck.SetToken(new string[] { GamePL.GetParamString("sid"), });
    }
}

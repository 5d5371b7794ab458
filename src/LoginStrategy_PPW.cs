/*
 * Logs in with the fixed account "ppw" and an empty password, and sends a three-entry token of
 * username, sid and time.
 */
using UnityEngine;

/// <summary>
/// PP玩的登录
/// </summary>
class LoginStrategy_PPW : LoginStrategy
{

    public LoginStrategy_PPW(string serverAddr, ushort serverPort, string account, string pwd)
        :
            base(serverAddr, serverPort, account, pwd)
    {

        // The literal overrides the constructor's account argument.
        Account = "ppw";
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
        // Entries in this order: username, sid, time; the trailing comma adds no fourth.
        pck.SetToken(new string[] { GamePL.GetParamString("username"), GamePL.GetParamString("sid"), GamePL.GetParamString("time"), });
    }
}

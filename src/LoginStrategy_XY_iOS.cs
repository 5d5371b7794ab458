/*
 * Logs in with "uid" as the account and an empty password, and sends a two-entry token of uid and
 * token.
 */
using UnityEngine;

class LoginStrategy_XY_iOS : LoginStrategy
{
    public LoginStrategy_XY_iOS(string serverAddr, ushort serverPort, string account, string pwd)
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
        // password and randomKey are ignored.
        return string.Empty;
    }

    protected override void BuildToken(MsgPacket.LoginToServer pck)
    {
        // Two entries in this order: uid, then token.
        pck.SetToken(new string[] { GamePL.GetParamString("uid"), GamePL.GetParamString("token"), });
    }
}

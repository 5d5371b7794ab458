/*
 * Logs in with the account taken from the "uid" parameter and an empty password, and builds a
 * three-entry token of uid, token and cp from the parameters.
 */
using UnityEngine;

/// <summary>
/// H5戏楚的呆妞登录
/// </summary>
class LoginStrategy_HJR : LoginStrategy
{

    public LoginStrategy_HJR(string serverAddr, ushort serverPort, string account, string pwd)
        :
            base(serverAddr, serverPort, account, pwd)
    {

        // The parameter value replaces the account argument given to the constructor.
        Account = GamePL.GetParamString("uid");
        Password = string.Empty;
    }

    protected override string BuildAccount(string account)
    {
        return account;
    }
    protected override string BuildPassword(string password, string randomKey)
    {

        // randomKey is not used; no password is sent.
        return string.Empty;
    }
    protected override void BuildToken(MsgPacket.LoginToServer pck)
    {

        // Entries keep this order: uid, token, cp.
        pck.SetToken(new string[] { GamePL.GetParamString("uid"), GamePL.GetParamString("token"), GamePL.GetParamString("cp") });

    }
}

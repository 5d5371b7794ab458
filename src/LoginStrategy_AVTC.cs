/*
 * Logs in with the account read from the "username" parameter and an empty password, and sends a
 * three-entry token of userName, userId and accessToken, read when the packet is built.
 */
using UnityEngine;


/// <summary>
/// 新版本闲事菊花登陆渠道
/// </summary>
class LoginStrategy_AVTC : LoginStrategy
{

    public LoginStrategy_AVTC(string serverAddr, ushort serverPort, string account, string pwd)
        :
            base(serverAddr, serverPort, account, pwd)
    {

        // Account comes from the parameters, not from the account argument given to the
        // constructor.
        Account = GamePL.GetParamString("username");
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

        // Entries keep this order: userName, then userId, then accessToken.
        pck.SetToken(new string[] { GamePL.GetParamString("userName"), GamePL.GetParamString("userId"), GamePL.GetParamString("accessToken") });
    }
}

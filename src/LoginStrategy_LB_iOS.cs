/*
 * Logs in with the fixed account "lbiOS" and an empty password, and sends a one-entry token from
 * the "token" parameter; this follows the same flow as the LB variant except for the literal.
 */
using UnityEngine;


/// <summary>
/// LB_iOS渠道的登录
/// </summary>
class LoginStrategy_LB_iOS : LoginStrategy
{

    public LoginStrategy_LB_iOS(string serverAddr, ushort serverPort, string account, string pwd)
        :
            base(serverAddr, serverPort, account, pwd)
    {

        // The literal overrides the constructor's account argument.
        Account = "lbiOS";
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
	protected override void BuildToken (MsgPacket.LoginToServer packet)
	{
        packet.SetToken(new string[] { GamePL.GetParamString("token"), });
	}
}

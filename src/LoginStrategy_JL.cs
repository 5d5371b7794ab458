/*
 * Logs in with the account read from the "mPlayerId" parameter, which is also logged, and an empty
 * password, and sends a one-entry token from "token".
 */
using UnityEngine;

/// <summary>
/// 精灵登录
/// </summary>
class LoginStrategy_JL : LoginStrategy
{

    public LoginStrategy_JL(string serverAddr, ushort serverPort, string account, string pwd)
        :
            base(serverAddr, serverPort, account, pwd)
    {

        // The constructor's account argument is replaced by the mPlayerId parameter.
        Account = GamePL.GetParamString("mPlayerId");
        // Reads the parameter a second time for the log line instead of using Account; both reads
        // use the same key.
        MyDebug.Log("devlog++++LoginStrategy_JL+++++++++++++" + GamePL.GetParamString("mPlayerId"));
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

        // Only token is sent; mPlayerId travels as the account, not in the token.
        pck.SetToken(new string[]{GamePL.GetParamString("token")});
    }
}

/*
 * Logs in with the account read from the "uid" parameter and written to the debug log, and an
 * empty password. The token is passed as three separate one-element arrays: uname, then sign, then
 * auth_code.
 */
using UnityEngine;


class LoginStrategy_BD : LoginStrategy
{

    public LoginStrategy_BD(string serverAddr, ushort serverPort, string account, string pwd)
        :
            base(serverAddr, serverPort, account, pwd)
    {

        Account = GamePL.GetParamString("uid");
        // Writes the uid just resolved to the debug output, so the value used for login can be
        // checked.
        MyDebug.Log("devlog++++LoginStrategy_BD+++++++++++++" + Account);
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

        // Each of these three calls passes its own one-element array, in the order uname, sign,
        // auth_code; SetToken decides how repeated calls combine.
        pck.SetToken(new string[]{GamePL.GetParamString("uname")});
        pck.SetToken(new string[]{GamePL.GetParamString("sign")});
        pck.SetToken(new string[]{GamePL.GetParamString("auth_code")});
    }
}

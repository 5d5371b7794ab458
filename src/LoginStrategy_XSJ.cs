/*
 * Logs the account argument as passed in, then replaces it with the fixed account "xsj". The
 * password is empty and the token is the single "sessionId" parameter.
 */
using UnityEngine;


class LoginStrategy_XSJ : LoginStrategy
{

    public LoginStrategy_XSJ(string serverAddr, ushort serverPort, string account, string pwd)
        :
            base(serverAddr, serverPort, account, pwd)
    {
        // Runs before the overwrite, so it shows the caller's argument rather than the "xsj"
        // literal.
        MyDebug.Log("LoginStrategy_XSJ account=" + account);
        Account = "xsj";
        Password = string.Empty;
    }

    protected override string BuildAccount(string account)
    {
        return account;
    }
    protected override string BuildPassword(string password, string randomKey)
    {

        // randomKey is ignored; the password is always empty.
        return string.Empty;
    }
    protected override void BuildToken(MsgPacket.LoginToServer pck)
    {
        // A single entry; the trailing comma adds nothing.
        pck.SetToken(new string[] { GamePL.GetParamString("sessionId"), });
    }
}

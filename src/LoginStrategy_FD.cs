/// <summary>
/// 豆豆渠道登录
/// </summary>
class LoginStrategy_FD : LoginStrategy
{

    public LoginStrategy_FD(string serverAddr, ushort serverPort, string account, string pwd)
        :
            base(serverAddr, serverPort, account, pwd)
    {

        // The fixed literal "feidou" replaces the constructor's account argument.
        Account = "feidou";
        Password = string.Empty;
    }

    protected override string BuildAccount(string account)
    {
        return account;
    }
    /// <summary>
    /// Neither password nor randomKey is used; an empty string is always returned.
    /// </summary>
    protected override string BuildPassword(string password, string randomKey)
    {

        return string.Empty;
    }
    protected override void BuildToken(MsgPacket.LoginToServer pck)
    {
        // Two calls, each with a one-element array: token first, then ip. SetToken decides how
        // repeated calls combine.
        pck.SetToken(new string[] { GamePL.GetParamString("token"), });
        pck.SetToken(new string[] { GamePL.GetParamString("ip"), });
    }
}

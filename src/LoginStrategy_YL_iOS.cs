/// <summary>
/// YL_iOS登陆
/// </summary>
class LoginStrategy_YL_iOS : LoginStrategy
{
    public LoginStrategy_YL_iOS(string serverAddr, ushort serverPort, string account, string pwd)
        :
            base(serverAddr, serverPort, account, pwd)
    {
        // The username parameter replaces the constructor's account argument and is sent again as
        // the first token entry.
        Account = GamePL.GetParamString("username");
        Password = string.Empty;
    }

    protected override string BuildAccount(string account)
    {
        return account;
    }

    protected override string BuildPassword(string password, string randomKey)
    {
        // randomKey is unused; no password is sent.
        return string.Empty;
    }

    protected override void BuildToken(MsgPacket.LoginToServer pck)
    {
       
        // Two entries in this order: username, then token; the trailing comma adds no third.
        pck.SetToken(new string[] {GamePL.GetParamString("username"), GamePL.GetParamString("token"), });
    }
}

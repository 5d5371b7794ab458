/*
 * Logs in with the account taken from "username", which is also logged, and an empty password. The
 * token has seven entries: token, username, uid, channelid, productcode, channeluid and
 * customparams.
 */
using UnityEngine;
/// <summary>
/// 联佳登录
/// </summary>
class LoginStrategy_LJ : LoginStrategy
{

    public LoginStrategy_LJ(string serverAddr, ushort serverPort, string account, string pwd)
        :
            base(serverAddr, serverPort, account, pwd)
    {

        // The parameter replaces the constructor's account argument.
        Account = GamePL.GetParamString("username");
        // Writes the resolved username to the debug output.
        MyDebug.Log("devlog++++LoginStrategy_LJ+++++++++++++" + Account);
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
        
        // The seven entries are positional, starting with token rather than username; reordering
        // them moves each value into a different slot.
        pck.SetToken(new string[]{GamePL.GetParamString("token"),GamePL.GetParamString("username"),GamePL.GetParamString("uid"),GamePL.GetParamString("channelid"),
        GamePL.GetParamString("productcode"),GamePL.GetParamString("channeluid"),
        GamePL.GetParamString("customparams")});
    }
}

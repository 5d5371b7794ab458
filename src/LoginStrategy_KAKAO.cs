/*
 * Logs in with the account taken from "user_id" and an empty password. The token carries user_id,
 * sdk_version and access_token in that order, and user_id and sdk_version are logged after the
 * token is set.
 */
using UnityEngine;

/// <summary>
/// KAKAO渠道登录
/// </summary>
class LoginStrategy_KAKAO : LoginStrategy
{

    public LoginStrategy_KAKAO(string serverAddr, ushort serverPort, string account, string pwd)
        :
            base(serverAddr, serverPort, account, pwd)
    {

        // The account argument is replaced by the user_id parameter, which is also the first token
        // entry.
        Account = GamePL.GetParamString("user_id");
        Password = string.Empty;
    }

    protected override string BuildAccount(string account)
    {
        return account;
    }
    protected override string BuildPassword(string password, string randomKey)
    {

        // randomKey is ignored; no password is sent.
        return string.Empty;
    }
    protected override void BuildToken(MsgPacket.LoginToServer pck)
    {
        // Three entries in this order: user_id, sdk_version, access_token; the trailing comma adds
        // no fourth.
        pck.SetToken(new string[] { GamePL.GetParamString("user_id"), GamePL.GetParamString("sdk_version"), GamePL.GetParamString("access_token"), });
        // Only user_id and sdk_version go to the log; access_token is not written out.
        MyDebug.Log("LoginStrategy_KAKAO user_id=" + GamePL.GetParamString("user_id"));
        MyDebug.Log("LoginStrategy_KAKAO sdk_version=" + GamePL.GetParamString("sdk_version"));
    }
}

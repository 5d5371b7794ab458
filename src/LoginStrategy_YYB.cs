/*
 * Logs in with the "openid" parameter as the account and an empty password, and sends a five-entry
 * token. The fifth entry is a channel uid that stays the literal "null" unless the ad id matches
 * "sgzs_rwjs" and a non-empty "mid" parameter exists.
 */
using UnityEngine;

/// <summary>
/// 应用宝登录
/// </summary>
class LoginStrategy_YYB : LoginStrategy
{

    public LoginStrategy_YYB(string serverAddr, ushort serverPort, string account, string pwd)
        :
            base(serverAddr, serverPort, account, pwd)
    {

        // The openid parameter replaces the constructor's account argument.
        Account = GamePL.GetParamString("openid");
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
        // Defaults to the four-character string "null", not a null reference, so the fifth token
        // slot is always filled.
        string channelUid = "null";
        string adid = GamePL.GetAdId();
        // ToLower makes the match case-insensitive: an ad id of "SGZS_RWJS" also matches. GetAdId
        // must return non-null here, since ToLower is called on it.
        if (adid.ToLower().Equals("sgzs_rwjs"))
        {
            channelUid = GamePL.GetParamString("mid");
            // A null or empty "mid" falls back to "null". For example, a matching ad id with mid
            // "" still sends "null", while mid "42" sends "42".
            if (string.IsNullOrEmpty(channelUid))
            {
                channelUid = "null";
            }
        }

        // Order: openid, pay_token, access_token, is_qq_login, then channelUid.
        pck.SetToken(new string[] { GamePL.GetParamString("openid"), GamePL.GetParamString("pay_token"), GamePL.GetParamString("access_token"), GamePL.GetParamString("is_qq_login"), channelUid });
    }
}

/*
 * Logs in with "uid" as the account and an empty password, and sends a five-entry token. The
 * entries are uid, channel, channelUid, accessToken and productID, each read from the parameters
 * when the packet is built.
 */
using UnityEngine;
/// <summary>
/// 华隆渠道的iOS登录
/// </summary>
class LoginStrategy_HL_iOS : LoginStrategy
{

    public LoginStrategy_HL_iOS(string serverAddr, ushort serverPort, string account, string pwd)
        :
            base(serverAddr, serverPort, account, pwd)
    {

        // Account is read from the parameters, not taken from the constructor's account argument.
        Account = GamePL.GetParamString("uid");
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
	protected override void BuildToken (MsgPacket.LoginToServer packet)
	{
        


        // Positions are fixed: uid is first and productID is last, with channel, channelUid and
        // accessToken between them.
        packet.SetToken(new string[]{ GamePL.GetParamString("uid")//uid
            ,GamePL.GetParamString("channel")//渠道
            ,GamePL.GetParamString("channelUid")//唯一id
            ,GamePL.GetParamString("accessToken")//token
            ,GamePL.GetParamString("productID")});//产品id
	}
}

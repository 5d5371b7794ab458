/*
 * Builds a C2SActivity packet, sets its subid to LOGIN_GIFT, then calls get_login_gift on the same
 * record.
 */
namespace MsgPacket
{
	/// <summary>
	/// 领取登录有礼: C2SActivity LOGIN_GIFT.
	/// </summary>
	public class TLLoginGiftMsg : Packet
	{
		public TLLoginGiftMsg() : base(Proto.Msg.Id.C2SActivity)
		{
			Proto.C2SActivity.set_subid(record, (int)SubActivity.LOGIN_GIFT);
			Proto.C2SActivity.get_login_gift(record);
		}
	}
}

/*
 * The constructor sets the subid and fetches the empty monthcard_gift part. Nothing else is
 * filled.
 */
namespace MsgPacket
{
	/// <summary>
	/// 领取月卡今日奖励: C2SActivity MONTHCARD_GIFT.
	/// </summary>
	public class MonthCardGiftMsg : Packet
	{
		public MonthCardGiftMsg() : base(Proto.Msg.Id.C2SActivity)
		{
			Proto.C2SActivity.set_subid(record, (int)SubActivity.MONTHCARD_GIFT);
			Proto.C2SActivity.get_monthcard_gift(record);
		}
	}
}

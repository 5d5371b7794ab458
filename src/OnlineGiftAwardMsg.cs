namespace MsgPacket
{
	/// <summary>
	/// 领取在线礼包: C2SActivity ONLINE_GIFT with the gift's index.
	/// </summary>
	public class OnlineGiftAwardMsg : Packet
	{
		public OnlineGiftAwardMsg(int index) : base(Proto.Msg.Id.C2SActivity)
		{
			Proto.C2SActivity.set_subid(record, (int)SubActivity.ONLINE_GIFT);
			Proto.Index.set_index(Proto.C2SActivity.get_online_gift(record), index);
		}
	}
}

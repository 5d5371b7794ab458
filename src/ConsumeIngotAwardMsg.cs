namespace MsgPacket
{
	/// <summary>
	/// 领取充值返利奖励: C2SActivity TL_PAY_AMOUNT with the index of the award.
	/// </summary>
	public class ConsumeIngotAwardMsg : Packet
	{
		public ConsumeIngotAwardMsg() : base(Proto.Msg.Id.C2SActivity)
		{
			Proto.C2SActivity.set_subid(record, (int)SubActivity.TL_PAY_AMOUNT);
		}

		public void SetIndex(int index)
		{
			Proto.C2SActivity.TLPayAmount.set_index(Proto.C2SActivity.get_tl_pay_amount(record), index);
		}
	}
}

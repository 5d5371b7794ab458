namespace MsgPacket
{
	/// <summary>
	/// 领取充值返利(1元档)奖励: C2SActivity TL_PAY_AMOUNT_N1 with the award and the choice.
	/// </summary>
	public class RechargeAwardMsg : Packet
	{
		public RechargeAwardMsg() : base(Proto.Msg.Id.C2SActivity)
		{
			Proto.C2SActivity.set_subid(record, (int)SubActivity.TL_PAY_AMOUNT_N1);
		}

		public void SetAward(int index, int choice)
		{
			System.IntPtr part = Proto.C2SActivity.get_tl_pay_amount_n1(record);
			Proto.C2SActivity.TLPayAmountN1.set_index(part, index);
			Proto.C2SActivity.TLPayAmountN1.set_choice(part, choice);
		}
	}
}

namespace MsgPacket
{
	/// <summary>
	/// 赠送月卡: C2SActivity MONTHCARD_PRE to the player sn.
	/// </summary>
	public class MonthCardPresentedMsg : Packet
	{
		public MonthCardPresentedMsg() : base(Proto.Msg.Id.C2SActivity)
		{
			Proto.C2SActivity.set_subid(record, (int)SubActivity.MONTHCARD_PRE);
		}

		public void SetTargetSn(int sn)
		{
			Proto.C2SActivity.MonthCardPresented.set_target_sn(Proto.C2SActivity.get_monthcard_presented(record), sn);
		}
	}
}

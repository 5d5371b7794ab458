namespace MsgPacket
{
	/// <summary>
	/// 摇钱树领奖: C2SActivity LUCKY_WHEEL claiming the award.
	/// </summary>
	public class LuckyWheelAwardRequest : Packet
	{
		public LuckyWheelAwardRequest() : base(Proto.Msg.Id.C2SActivity)
		{
			Proto.C2SActivity.set_subid(record, (int)SubActivity.LUCKY_WHEEL);
			Proto.C2SActivity.LuckyWheel.set_subid(Proto.C2SActivity.get_lucky_wheel(record), (int)SubLuckyWheel.AWARD);
		}
	}
}

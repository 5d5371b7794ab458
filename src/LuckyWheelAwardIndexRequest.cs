namespace MsgPacket
{
	/// <summary>
	/// 摇钱树: C2SActivity LUCKY_WHEEL asking where the wheel stops (award_index).
	/// </summary>
	public class LuckyWheelAwardIndexRequest : Packet
	{
		public LuckyWheelAwardIndexRequest() : base(Proto.Msg.Id.C2SActivity)
		{
			Proto.C2SActivity.set_subid(record, (int)SubActivity.LUCKY_WHEEL);
			Proto.C2SActivity.LuckyWheel.set_subid(Proto.C2SActivity.get_lucky_wheel(record), (int)SubLuckyWheel.AWARD_INDEX);
		}
	}
}

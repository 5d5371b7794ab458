namespace MsgPacket
{
	/// <summary>
	/// 摇钱树排行: C2SActivity LUCKY_WHEEL asking for the rank data.
	/// </summary>
	public class LuckyWheelDataRequest : Packet
	{
		public LuckyWheelDataRequest() : base(Proto.Msg.Id.C2SActivity)
		{
			Proto.C2SActivity.set_subid(record, (int)SubActivity.LUCKY_WHEEL);
			Proto.C2SActivity.LuckyWheel.set_subid(Proto.C2SActivity.get_lucky_wheel(record), (int)SubLuckyWheel.RANK_DATA);
		}
	}
}

namespace MsgPacket
{
	/// <summary>
	/// 节日活动: asks for the holiday panel's pages (answered by HolidayActivityContent).
	/// </summary>
	public class HolidayActivityRequest : Packet
	{
		public HolidayActivityRequest() : base(Proto.Msg.Id.HolidayActivityRequest)
		{
		}
	}
}

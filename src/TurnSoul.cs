namespace MsgPacket
{
	/// <summary>
	/// 战魂出战: calls the main companion into battle; the server answers with a TurnSoul record.
	/// </summary>
	public class TurnSoul : Packet
	{
		public TurnSoul() : base(Proto.Msg.Id.TurnSoul)
		{
		}
	}
}

namespace MsgPacket
{
	/// <summary>
	/// 小喇叭: a broadcast to every player; the server spends the horn.
	/// </summary>
	public class TrumpetChat : Packet
	{
		public TrumpetChat(string text) : base(Proto.Msg.Id.TrumpetChat)
		{
			Proto.TrumpetChat.set_text(record, text);
		}
	}
}

namespace MsgPacket
{
	/// <summary>
	/// 按名字找玩家: the server answers with FindPlayerResult.
	/// </summary>
	public class FindPlayer : Packet
	{
		public FindPlayer(string name) : base(Proto.Msg.Id.FindPlayer)
		{
			Proto.FindPlayer.set_name(record, name);
		}
	}
}

namespace MsgPacket
{
	/// <summary>
	/// 查看玩家: asks for the details of player sn.
	/// </summary>
	public class QueryPlayerInfo : Packet
	{
		public QueryPlayerInfo(int sn) : base(Proto.Msg.Id.QueryPlayerInfo)
		{
			Proto.QueryPlayerInfo.set_sn(record, sn);
		}
	}
}

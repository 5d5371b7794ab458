namespace MsgPacket
{
	/// <summary>
	/// 请求关系列表: the server answers with the friends and the block list (RelationList).
	/// </summary>
	public class GetRelationList : Packet
	{
		public GetRelationList() : base(Proto.Msg.Id.GetRelationList)
		{
		}
	}
}

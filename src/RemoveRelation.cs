namespace MsgPacket
{
	/// <summary>
	/// 删除关系: relation 1 from the friends, 128 from the block list.
	/// </summary>
	public class RemoveRelation : Packet
	{
		public RemoveRelation(int sn, int relation) : base(Proto.Msg.Id.RemoveRelation)
		{
			Proto.RemoveRelation.set_sn(record, sn);
			Proto.RemoveRelation.set_relation(record, relation);
		}
	}
}

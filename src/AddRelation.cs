namespace MsgPacket
{
	/// <summary>
	/// 添加关系: relation 1 befriends the player, 128 blocks them.
	/// </summary>
	public class AddRelation : Packet
	{
		public AddRelation(int sn, string name, int relation) : base(Proto.Msg.Id.AddRelation)
		{
			Proto.AddRelation.set_sn(record, sn);
			Proto.AddRelation.set_name(record, name);
			Proto.AddRelation.set_relation(record, relation);
		}
	}
}

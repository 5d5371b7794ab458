namespace MsgPacket
{
	/// <summary>
	/// 碎片合成宠物: a new pet of the table row refId, made from its pieces.
	/// </summary>
	public class NewToyMsg : Packet
	{
		public NewToyMsg(int refId) : base(Proto.Msg.Id.C2SToy_SetToy)
		{
			Proto.ToyData.set_ref_id(Proto.C2SToy.SetToy.get_toy(record), refId);
		}
	}
}

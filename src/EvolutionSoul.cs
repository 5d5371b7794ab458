namespace MsgPacket
{
	/// <summary>
	/// 战魂进化: the companion in slot index evolves into the form refid.
	/// </summary>
	public class EvolutionSoul : Packet
	{
		public EvolutionSoul() : base(Proto.Msg.Id.EvolutionSoul)
		{
		}

		public void SetSoul(int refid, int index)
		{
			Proto.EvolutionSoul.set_ref_id(record, refid);
			Proto.EvolutionSoul.set_index(record, index);
		}
	}
}

namespace MsgPacket
{
	/// <summary>
	/// 战魂穿装备 (index: the bag index) or, with putOff, takes gear off (index: the gear index).
	/// </summary>
	public class SoulEquip : Packet
	{
		public SoulEquip(int soulIndex, int index, bool putOff) : base(Proto.Msg.Id.SoulEquip)
		{
			Proto.SoulEquip.set_soul_index(record, soulIndex);
			Proto.SoulEquip.set_index(record, index);
			Proto.SoulEquip.set_put_off(record, putOff);
		}
	}
}

namespace MsgPacket
{
	/// <summary>
	/// 强化装备: the equipment in slot index of bag bagType, spending the items in the bag slots
	/// itemIndexs.
	/// </summary>
	public class EquipEnchance : Packet
	{
		public EquipEnchance(int index, int bagType, int[] itemIndexs) : base(Proto.Msg.Id.EquipEnchance)
		{
			Proto.EquipEnchance.set_index(record, index);
			Proto.EquipEnchance.set_bag_type(record, bagType);
			foreach (int i in itemIndexs)
				Proto.EquipEnchance.add_item_index(record, i);
		}
	}
}

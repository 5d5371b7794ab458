namespace MsgPacket
{
	/// <summary>
	/// 装备洗练: rerolls the random properties of the equipment in slot index of bag bagType, spending
	/// the bag slots costIndexs.
	/// </summary>
	public class EquipRandomProperty : Packet
	{
		public EquipRandomProperty(int index, int bagType, int[] costIndexs) : base(Proto.Msg.Id.EquipRandomProperty)
		{
			Proto.EquipRandomProperty.set_index(record, index);
			Proto.EquipRandomProperty.set_bag_type(record, bagType);
			foreach (int i in costIndexs)
				Proto.EquipRandomProperty.add_cost_index(record, i);
		}
	}
}

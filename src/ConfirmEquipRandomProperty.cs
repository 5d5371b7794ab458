namespace MsgPacket
{
	/// <summary>
	/// 替换洗练属性: keeps the last reroll of the equipment in slot index of bag bagType.
	/// </summary>
	public class ConfirmEquipRandomProperty : Packet
	{
		public ConfirmEquipRandomProperty(int index, int bagType) : base(Proto.Msg.Id.ConfirmEquipRandomProperty)
		{
			Proto.ConfirmEquipRandomProperty.set_index(record, index);
			Proto.ConfirmEquipRandomProperty.set_bag_type(record, bagType);
		}
	}
}

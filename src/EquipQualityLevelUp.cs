namespace MsgPacket
{
	/// <summary>
	/// 装备品质提升: the equipment in slot index of bag bagType, spending the bag slots itemIndexs.
	/// </summary>
	public class EquipQualityLevelUp : Packet
	{
		public EquipQualityLevelUp(int index, int bagType, int[] itemIndexs) : base(Proto.Msg.Id.EquipQualityLevelUp)
		{
			Proto.EquipQualityLevelUp.set_index(record, index);
			Proto.EquipQualityLevelUp.set_bag_type(record, bagType);
			foreach (int i in itemIndexs)
				Proto.EquipQualityLevelUp.add_item_index(record, i);
		}
	}
}

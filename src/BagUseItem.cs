namespace MsgPacket
{
	/// <summary>
	/// 使用物品: the item in bag slot index.
	/// </summary>
	public class BagUseItem : Packet
	{
		public BagUseItem(int index) : base(Proto.Msg.Id.BagUseItem)
		{
			Proto.BagUseItem.set_index(record, index);
		}
	}
}

namespace MsgPacket
{
	/// <summary>
	/// 购买商品: count of the shop goods storeId.
	/// </summary>
	public class BuyStoreItem : Packet
	{
		public BuyStoreItem(int storeId, int count) : base(Proto.Msg.Id.BuyStoreItem)
		{
			Proto.BuyStoreItem.set_store_id(record, storeId);
			Proto.BuyStoreItem.set_count(record, count);
		}
	}
}

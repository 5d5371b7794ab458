/// <summary>
/// 物品和它的位置: an item with its slot index and the bag it is in (BagType).
/// </summary>
public class ClientItemWithIndex
{
	public ClientItem itemInfo;
	public int index;
	public int bagType;

	public ClientItemWithIndex(ClientItem itemInfo, int index, int bagType)
	{
		this.itemInfo = itemInfo;
		this.index = index;
		this.bagType = bagType;
	}
}

/// <summary>
/// 物品配置: an item and its count (activity rewards, award lists).
/// </summary>
public class ItemConfig
{
	public short item_ref;
	public short count;
}

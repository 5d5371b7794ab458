/// <summary>
/// 商店表的一行: one goods entry of a shop. current_count is what the player may still buy of a
/// limited entry (limited_count > 0).
/// </summary>
public class StoreReference
{
	public int ID;
	// 物品, 价格
	public int ItemID;
	public int Price;
	// 花费类型 (1: 元宝, which the VIP discount applies to)
	public int CostType;
	public int limited_count;
	public int current_count;
	// 神秘商店的货品
	public bool Mystery;
	// 排序 (ascending)
	public int Sort;
}

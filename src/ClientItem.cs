/// <summary>
/// 客户端物品: one item the player holds (in the bag, worn, or shown), with its own state.
/// </summary>
public class ClientItem
{
	// 唯一编号
	public long sn;
	public int refid;
	public ItemReference reference;
	public int count;
	// 品质 (this item's own; quality level-up raises it)
	public int quality;
	// 强化星级, shown as "name+stars"
	public int stars;
	// 随机属性: three slots, each (type << 24) | value, 0 when empty
	public int[] randomAttribute = new int[3];
	// 动态标志 (ItemDynamicFlagType)
	public int flag;

	/// <summary>
	/// 是否绑定
	/// </summary>
	public bool IsBinded()
	{
		return (flag & ItemDynamicFlagType.ITEM_BIND) != 0;
	}

	/// <summary>
	/// 物品 of a reference id and count (an award shown, not held).
	/// </summary>
	public static ClientItem Create(int refid, int count)
	{
		return new ClientItem { refid = refid, reference = Global.item_mgr.GetReference(refid), count = count };
	}
}

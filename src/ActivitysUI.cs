/// <summary>
/// 活动界面: the activity screens' shared helpers.
/// </summary>
public class ActivitysUI
{
	/// <summary>
	/// 物品提示 of an award item. The tip window (ItemTipUI) is not in the build yet: the item is traced.
	/// </summary>
	public static void ShowItemTips(ClientItem item)
	{
		LOG.Trace("item tip: {0} x{1}", item.refid, item.count);
	}
}

using UnityEngine;

/// <summary>
/// 活动界面: the activity screens' shared helpers.
/// </summary>
public class ActivitysUI
{
	static ItemTipUI tip_;

	/// <summary>
	/// 物品提示 of an award item: the item tip, without the bag's actions.
	/// </summary>
	public static void ShowItemTips(ClientItem item)
	{
		if (tip_ == null)
		{
			tip_ = ((GameObject)Object.Instantiate(Resources.Load("UI/ItemTipUI"))).GetComponent<ItemTipUI>();
			tip_.gameObject.name = "ItemTipUI";
		}
		tip_.gameObject.SetActive(true);
		tip_.UpdateItemInfo(item, -1, "UseInChat");
	}
}

using UnityEngine;

/// <summary>
/// 物品格: one item's icon, quality frame and count (the award slots of the activity screens).
/// </summary>
public class ThingItem : MonoBehaviour
{
	public UISprite icon;
	public UISprite frame;
	public UILabel countLabel;

	ItemReference itemRef_;
	int count_;
	bool showTips_;

	/// <summary>
	/// showTips: a click shows the item's tip; hideCount: the slot shows the item alone, no count.
	/// An item the table lacks empties the slot.
	/// </summary>
	public void SetItemInfor(ItemReference itemRef, int count, bool showTips, bool hideCount)
	{
		if (itemRef == null)
		{
			Clear();
			return;
		}
		itemRef_ = itemRef;
		count_ = count;
		showTips_ = showTips;
		icon.gameObject.SetActive(true);
		icon.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(itemRef.IconFile));
		icon.spriteName = UIManager.GetUISprintname(itemRef.IconFile);
		frame.color = ItemReference.GetColorByQuality(Mathf.Max(itemRef.Quality, 0));
		countLabel.text = hideCount || count <= 0 ? string.Empty : GlobalFun.CountFormat(count);
	}

	public void Clear()
	{
		itemRef_ = null;
		icon.gameObject.SetActive(false);
		frame.color = ItemReference.GetColorByQuality(ItemQuality.WHITE);
		countLabel.text = string.Empty;
	}

	void OnClick()
	{
		if (showTips_ && itemRef_ != null)
			ActivitysUI.ShowItemTips(ClientItem.Create(itemRef_.ID, count_));
	}
}

using UnityEngine;

/// <summary>
/// 锻造界面的装备格: one cell of the forge's item list. Selecting a cell (a click, or Selected = true)
/// first sends OnBeforeSelectedItem(this) to the forge window; a window that sets Cancel keeps the
/// old selection, and BeforeSelected() later finishes the refused one. Otherwise the cell becomes
/// SelectedItem and OnAfterSelectedItem(this) follows.
/// </summary>
public class EnchanceItem : MonoBehaviour
{
	public static EnchanceItem SelectedItem;
	// 被拦下的选择
	static EnchanceItem pending_;

	public UISprite icon;
	public UISprite frame;
	public UILabel nameLabel;
	public GameObject selectedMark;	// 选中框
	public GameObject arrow;		// 可提升的箭头
	public GameObject NoviceBk;		// 新手引导指向的位置

	public int index;	// 在列表中的位置
	[System.NonSerialized]
	public bool Cancel;
	public ClientItemWithIndex clientItemWithIndex;

	public ClientItem clientItem
	{
		get { return clientItemWithIndex == null ? null : clientItemWithIndex.itemInfo; }
	}

	public long sn
	{
		get { return clientItem == null ? 0 : clientItem.sn; }
	}

	public bool ArrowMark
	{
		get { return arrow.activeSelf; }
		set { arrow.SetActive(value); }
	}

	public bool Selected
	{
		get { return SelectedItem == this; }
		set
		{
			if (!value)
			{
				if (SelectedItem == this)
					SelectedItem = null;
				selectedMark.SetActive(false);
				return;
			}
			Cancel = false;
			EquipEnchanceMainUI.instance_.SendMessage("OnBeforeSelectedItem", this, SendMessageOptions.DontRequireReceiver);
			if (Cancel)
			{
				pending_ = this;
				return;
			}
			Select();
		}
	}

	/// <summary>
	/// 完成被拦下的选择 (after the player confirmed it)
	/// </summary>
	public static void BeforeSelected()
	{
		EnchanceItem item = pending_;
		pending_ = null;
		if (item != null)
			item.Select();
	}

	void Select()
	{
		if (SelectedItem != null && SelectedItem != this)
			SelectedItem.Selected = false;
		SelectedItem = this;
		selectedMark.SetActive(true);
		EquipEnchanceMainUI.instance_.SendMessage("OnAfterSelectedItem", this, SendMessageOptions.DontRequireReceiver);
	}

	void OnClick()
	{
		Selected = true;
	}

	/// <summary>
	/// Shows the item at list slot i; select makes it the selection.
	/// </summary>
	public void SetItemInfoExt(int i, bool select, ClientItemWithIndex info)
	{
		index = i;
		clientItemWithIndex = info;
		Show();
		if (select)
			Selected = true;
	}

	/// <summary>
	/// Shows item if this cell holds the same item (by sn): a worn slot and a bag slot share indexes.
	/// </summary>
	public bool UpdateItemInfo(int slot, bool select, ClientItem item)
	{
		if (!gameObject.activeSelf || clientItem == null || clientItem.sn != item.sn)
			return false;
		clientItemWithIndex.itemInfo = item;
		Show();
		if (select)
			Selected = true;
		return true;
	}

	void Show()
	{
		ClientItem item = clientItem;
		icon.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(item.reference.IconFile));
		icon.spriteName = UIManager.GetUISprintname(item.reference.IconFile);
		nameLabel.text = item.stars > 0 ? item.reference.Name + "+" + item.stars : item.reference.Name;
		nameLabel.color = frame.color = ItemReference.GetColorByQuality(item.quality);
	}
}

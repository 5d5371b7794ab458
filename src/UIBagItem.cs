using System;
using UnityEngine;

/// <summary>
/// 背包格子: one item slot on a screen (the bag's elixirs, a companion's gear): the item's icon and
/// count, a frame while selected; a click tells OnItemClick the slot. BagIndex_ is where the item
/// lies in the bag (-1: not from the bag).
/// </summary>
public class UIBagItem : MonoBehaviour
{
	public UISprite Icon;
	public UILabel Count;
	public GameObject SelectFrame;

	public ClientItem CurItemInfo_;
	public int BagIndex_ = -1;
	int slot_;

	public event Action<int> OnItemClick;

	/// <summary>
	/// Shows item (null: an empty slot) in slot. Every caller passes false for the second
	/// argument, and nothing here needs it.
	/// </summary>
	public void SetItemInfo(int slot, bool flag, ClientItem item, int bagIndex)
	{
		slot_ = slot;
		CurItemInfo_ = item;
		BagIndex_ = bagIndex;
		Icon.gameObject.SetActive(item != null);
		Count.text = item != null && item.count > 1 ? item.count.ToString() : string.Empty;
		if (item == null)
			return;
		Icon.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(item.reference.IconFile));
		Icon.spriteName = UIManager.GetUISprintname(item.reference.IconFile);
	}

	public ClientItem GetCurItemInfo()
	{
		return CurItemInfo_;
	}

	public void Select()
	{
		SelectFrame.SetActive(true);
	}

	public void UnSelect()
	{
		SelectFrame.SetActive(false);
	}

	void OnClick()
	{
		if (OnItemClick != null)
			OnItemClick(slot_);
	}
}

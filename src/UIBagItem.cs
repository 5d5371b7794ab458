using UnityEngine;

/// <summary>
/// 物品格: one item slot (slot index, the item and its bag index; an empty slot holds null and -1).
/// A click reports the slot index through OnItemClick.
/// </summary>
public class UIBagItem : MonoBehaviour
{
	public UISprite icon;
	public UILabel countLabel;
	// 选中框
	public GameObject selectMark;

	public ClientItem CurItemInfo_;
	public int BagIndex_ = -1;
	int index_;

	public event System.Action<int> OnItemClick;

	public void SetItemInfo(int index, bool isSelect, ClientItem item, int bagIndex)
	{
		index_ = index;
		CurItemInfo_ = item;
		BagIndex_ = bagIndex;
		icon.gameObject.SetActive(item != null);
		countLabel.text = item != null && item.count > 1 ? item.count.ToString() : string.Empty;
		if (item != null)
		{
			icon.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(item.reference.IconFile));
			icon.spriteName = UIManager.GetUISprintname(item.reference.IconFile);
		}
		if (isSelect)
			Select();
		else
			UnSelect();
	}

	public ClientItem GetCurItemInfo()
	{
		return CurItemInfo_;
	}

	public void Select()
	{
		selectMark.SetActive(true);
	}

	public void UnSelect()
	{
		selectMark.SetActive(false);
	}

	void OnClick()
	{
		if (OnItemClick != null)
			OnItemClick(index_);
	}
}

using UnityEngine;

/// <summary>
/// 商店的一件货品: its item, price and what is left to buy; a click opens the buy dialog for it.
/// </summary>
public class ShopItem : MonoBehaviour
{
	public UILabel nameLabel;
	public UILabel priceLabel;
	public UILabel countLabel;
	public UISprite iconSprite;
	public BuyPropTip buyPropTip;

	public int storeId;
	StoreReference storeRef_;

	public StoreReference storeReference
	{
		set
		{
			storeRef_ = value;
			storeId = value.ID;
			updateInfo();
		}
	}

	public void updateInfo()
	{
		ItemReference item = Global.item_mgr.GetReference(storeRef_.ItemID);
		nameLabel.text = item != null ? item.Name : string.Empty;
		iconSprite.spriteName = item != null ? UIManager.GetUISprintname(item.IconFile) : string.Empty;
		priceLabel.text = storeRef_.Price.ToString();
		countLabel.text = storeRef_.limited_count > 0 ? storeRef_.current_count.ToString() : string.Empty;
	}

	void OnClick()
	{
		buyPropTip.SetUI(storeRef_.Price, storeId, storeRef_.ItemID, storeRef_.limited_count > 0 ? storeRef_.limited_count : 9999, false, null);
	}
}

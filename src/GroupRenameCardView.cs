using UnityEngine;

/// <summary>
/// 公会改名卡: renames the player's guild with the card (the item in bag slot cardIndex).
/// </summary>
public class GroupRenameCardView : MonoBehaviour
{
	public static GroupRenameCardView instance;
	public ClientItem card;
	public int cardIndex;

	void Awake()
	{
		instance = this;
	}

	public static void OpenGroupRenameCardView()
	{
		WindowControl.ShowWindowWithCheckCoExist(WindowID.GROUP_RENAME_CARD);
	}

	public void GetItemInfo(ClientItem item, int index)
	{
		card = item;
		cardIndex = index;
	}
}

using UnityEngine;

/// <summary>
/// 角色改名卡: renames the player with the card (the item in bag slot cardIndex).
/// </summary>
public class PlayerRenameCardView : MonoBehaviour
{
	public static PlayerRenameCardView instance;
	public ClientItem card;
	public int cardIndex;

	void Awake()
	{
		instance = this;
	}

	public static void OpenMainPlayerRenameCardView()
	{
		WindowControl.ShowWindowWithCheckCoExist(WindowID.PLAYER_RENAME_CARD);
	}

	public void GetItemInfo(ClientItem item, int index)
	{
		card = item;
		cardIndex = index;
	}
}

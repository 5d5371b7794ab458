using UnityEngine;

/// <summary>
/// 聊天界面: an item shown in chat waits as the link of the next message: the item in slot index of
/// the bag named by bag ("b": the bag).
/// </summary>
public class ChatUI : MonoBehaviour
{
	public static ClientItem displayItem;
	public static string displayBag;
	public static int displayIndex;

	public static void DisplayItemInChat(ClientItem item, string bag, int index)
	{
		displayItem = item;
		displayBag = bag;
		displayIndex = index;
	}
}

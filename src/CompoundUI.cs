using UnityEngine;

/// <summary>
/// 合成界面: opens on defaultTab ("compound" or "decompound") with the item handed to it.
/// </summary>
public class CompoundUI : MonoBehaviour
{
	public static string defaultTab = "compound";
	// 要合成的物品和数量
	public static ClientItem item;
	public static int count;

	public static void SetItemToCompound(ClientItem compoundItem, int compoundCount)
	{
		item = compoundItem;
		count = compoundCount;
	}

	public static void OpenWnd()
	{
		WindowControl.ShowWindowWithCheckCoExist(WindowID.COMPOUND_WINDOW);
	}
}

// The item tip's name for this tab's screen
global using EquipComposeUI = ComposeEquipUI;
using UnityEngine;

/// <summary>
/// 装备合成 (the forge's compose tab): shows the selected equipment. It sends nothing, so it never
/// starts an auto run of its own.
/// </summary>
public class ComposeEquipUI : MonoBehaviour
{
	public UISprite EquipIcon;
	public UILabel EquipName;
	ClientItem cur_item;

	/// <summary>
	/// 打开锻造界面的合成页
	/// </summary>
	public static void OpenEquipComposeUI()
	{
		EquipEnchanceMainUI.OpenComposeEquipUI();
	}

	void OnEnable()
	{
		ClientItem item;
		int type, index;
		if (EquipEnchanceMainUI.instance_.GetEquipSelect(out item, out type, out index))
			SetEquipInfo(item, type, index);
	}

	public void SetEquipInfo(ClientItem item, int type, int index)
	{
		cur_item = item;
		EquipIcon.atlas = UIManager.GetUIAtlas(UIManager.Getatlaname(item.reference.IconFile));
		EquipIcon.spriteName = UIManager.GetUISprintname(item.reference.IconFile);
		EquipName.text = item.reference.Name;
		EquipName.color = ItemReference.GetColorByQuality(item.quality);
	}

	public void OnAutoEquipCompose()
	{
	}

	public void StopAutoEquipCompose()
	{
	}
}

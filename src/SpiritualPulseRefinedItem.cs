using UnityEngine;

/// <summary>
/// 丹药配方项: one recipe in the pulse screen's crafting list. A click selects it (and no other in
/// the list) and shows it on the screen.
/// </summary>
public class SpiritualPulseRefinedItem : MonoBehaviour
{
	public UITexture Icon;
	public GameObject SelectFrame;
	int index_;

	/// <summary>
	/// The recipe make, at index in medicine_make_config.
	/// </summary>
	public void SetInfo(PreciousMedicinesMake make, int index)
	{
		index_ = index;
		SetSelected(false);
		XYSingleAssetLoader.AsyncLoad(string.Format("res/gui/{0}.tex", make.icon), (context, res) => Icon.mainTexture = res as Texture);
	}

	public void SetSelected(bool selected)
	{
		SelectFrame.SetActive(selected);
	}

	void OnClick()
	{
		foreach (SpiritualPulseRefinedItem item in transform.parent.GetComponentsInChildren<SpiritualPulseRefinedItem>())
			item.SetSelected(item == this);
		SpiritualPulseView.Instance.SetMakeCfg(index_);
	}
}

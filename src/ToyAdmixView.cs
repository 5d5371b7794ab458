using UnityEngine;

/// <summary>
/// 宠物进阶页: the current pet and the preview of the pet it converts to.
/// </summary>
public class ToyAdmixView : MonoBehaviour
{
	public UILabel NameLabel;
	public ToyPreviewWindow previewWindow;

	public void setInfo()
	{
		gameObject.SetActive(true);
		OnHandleReset();
	}

	/// <summary>
	/// Shows the current pet afresh, the preview closed.
	/// </summary>
	public void OnHandleReset()
	{
		previewWindow.gameObject.SetActive(false);
		Toy toy = ToyUI.Instance_.CurrentToy;
		if (toy == null)
			return;
		NameLabel.text = toy.name;
	}

	void OnHandlePreview()
	{
		previewWindow.setInfo(ToyUI.Instance_.CurrentToy);
	}
}

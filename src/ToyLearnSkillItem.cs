using UnityEngine;

/// <summary>
/// 技能书: one skill book of the bag in the skill page's learn list; a click picks it
/// (OnSelectSkillItem to ListenObject).
/// </summary>
public class ToyLearnSkillItem : MonoBehaviour
{
	public GameObject ListenObject;
	public UILabel NameLabel;
	public UISprite IconSprite;

	public int ItemId;

	public void setInfo(int refId)
	{
		ItemId = refId;
		ItemReference reference = Global.item_mgr.GetReference(refId);
		NameLabel.text = reference.Name;
		IconSprite.spriteName = UIManager.GetUISprintname(reference.IconFile);
	}

	void OnClick()
	{
		if (ListenObject != null)
		{
			ListenObject.SendMessage("OnSelectSkillItem", this, SendMessageOptions.DontRequireReceiver);
		}
	}
}

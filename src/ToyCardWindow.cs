using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 喂养窗口: the other pets, to be checked as material for the pet fed; the level it would reach and
/// the exp it would take in (Toy.FeedLevel) follow the pets checked. For a skill it shows the skill's
/// level and its exp against the next level's need.
/// </summary>
public class ToyCardWindow : MonoBehaviour
{
	public UILabel NameLabel;
	public UILabel LevelLabel;
	public UILabel ExpLabel;
	public UIGrid MaterialContainer;
	// 材料宠物: a UICheckbox, with a UILabel for the pet's name
	public GameObject MaterialTemplate;
	public UIImageButton ButtonFeed;

	Toy toy_;
	ToySkill skill_;
	readonly List<UICheckbox> boxes_ = new List<UICheckbox>();
	readonly List<Toy> materials_ = new List<Toy>();

	public void setInfo(Toy toy)
	{
		toy_ = toy;
		skill_ = null;
		gameObject.SetActive(true);
		refrishView();
	}

	public void setInfo(ToySkill skill)
	{
		toy_ = ToyUI.Instance_.CurrentToy;
		skill_ = skill;
		gameObject.SetActive(true);
		refrishView();
	}

	/// <summary>
	/// Shows the pet as held now, with the other pets as materials, none checked.
	/// </summary>
	public void refrishView()
	{
		while (MaterialContainer.transform.GetChildCount() > 0)
		{
			NGUITools.Destroy(MaterialContainer.transform.GetChild(0).gameObject);
		}
		boxes_.Clear();
		materials_.Clear();
		toy_ = MainPlayer.Instance.GetToy(toy_.index);
		if (skill_ != null)
		{
			skill_ = toy_.GetSkill(skill_.refid);
			NameLabel.text = skill_.reference.Name;
			LevelLabel.text = skill_.level.ToString();
			ExpLabel.text = skill_.exp + "/" + skill_.NeedExp();
			ButtonFeed.isEnabled = false;
			return;
		}
		NameLabel.text = toy_.name;
		for (int page = 0; page < MainPlayer.Instance.DisplayToysCount; page++)
		{
			Toy toy = MainPlayer.Instance.GetDisplayToy(page);
			if (toy == toy_)
				continue;
			GameObject obj = NGUITools.AddChild(MaterialContainer.gameObject, MaterialTemplate);
			obj.SetActive(true);
			obj.GetComponent<UILabel>().text = toy.name;
			UICheckbox box = obj.GetComponent<UICheckbox>();
			box.eventReceiver = gameObject;
			box.functionName = "OnMaterialChanged";
			boxes_.Add(box);
			materials_.Add(toy);
		}
		MaterialContainer.Reposition();
		OnMaterialChanged(false);
	}

	/// <summary>
	/// A material pet yields its exp (Toy.GetExpOut); the button feeds while some exp would be
	/// taken in.
	/// </summary>
	void OnMaterialChanged(bool isChecked)
	{
		int exp = 0;
		for (int i = 0; i < boxes_.Count; i++)
		{
			if (boxes_[i].isChecked)
				exp += materials_[i].GetExpOut();
		}
		int effective;
		LevelLabel.text = toy_.FeedLevel(exp, out effective).ToString();
		ExpLabel.text = effective.ToString();
		ButtonFeed.isEnabled = effective > 0;
	}

	void OnHandleFeed()
	{
		List<int> indexes = new List<int>();
		for (int i = 0; i < boxes_.Count; i++)
		{
			if (boxes_[i].isChecked)
				indexes.Add(materials_[i].index);
		}
		MainPlayer.Instance.FeedToy(toy_.index, indexes.ToArray());
	}
}

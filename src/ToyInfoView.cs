using UnityEngine;

/// <summary>
/// 宠物信息页: the pet shown at a page (the pets in display order), with its level, star and fight
/// value, and the arrows to the pets before and after it.
/// </summary>
public class ToyInfoView : MonoBehaviour
{
	public UILabel NameLabel;
	public UILabel PageLabel;
	public UILabel LevelLabel;
	public UILabel StarLabel;
	public UILabel FightLabel;
	public GameObject ButtonLeft;
	public GameObject ButtonRight;

	public void setInfo(int index)
	{
		gameObject.SetActive(true);
		ToyUI.Instance_.setPage(index);
		int count = MainPlayer.Instance.DisplayToysCount;
		ButtonLeft.SetActive(index != 0 && count > 1);
		ButtonRight.SetActive(index < count - 1 && count > 1);
		Toy toy = ToyUI.Instance_.CurrentToy;
		if (toy == null)
			return;
		NameLabel.text = toy.name;
		PageLabel.text = (index + 1) + "/" + count;
		LevelLabel.text = toy.level.ToString();
		StarLabel.text = toy.starLevel.ToString();
		FightLabel.text = toy.fightVale.ToString();
	}

	void OnHandleLeft()
	{
		setInfo(ToyUI.Instance_.CurretnPage - 1);
	}

	void OnHandleRight()
	{
		setInfo(ToyUI.Instance_.CurretnPage + 1);
	}
}

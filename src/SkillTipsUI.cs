using UnityEngine;

/// <summary>
/// 技能提示: a skill's name, level and description, over the screen until it is clicked.
/// </summary>
public class SkillTipsUI : MonoBehaviour
{
	public UILabel NameLabel;
	public UILabel LevelLabel;
	public UILabel DescLabel;

	/// <summary>
	/// Shows the tip of skill at level, by the icon target.
	/// </summary>
	public static void SetTips(Transform target, SkillReference skill, int level, Camera camera)
	{
		SkillTipsUI tips = WindowControl.ShowWindowWithCheckCoExist(WindowID.SKILL_TIPS).GetComponent<SkillTipsUI>();
		tips.NameLabel.text = skill.Name;
		tips.LevelLabel.text = "Lv" + level;
		tips.DescLabel.text = skill.SkillDesc;
	}

	void OnClick()
	{
		gameObject.SetActive(false);
	}
}

using UnityEngine;

/// <summary>
/// 主界面技能图标: the HUD's skill icons; HandleSkillCtrl(i) uses the skill in slot i as a click on
/// its icon.
/// </summary>
public class MainFaceSkillCtrlIcon : MonoBehaviour
{
	public static MainFaceSkillCtrlIcon Instance;

	public GameObject[] skillIcons = new GameObject[5];

	void Awake()
	{
		Instance = this;
	}

	public void HandleSkillCtrl(int index)
	{
		skillIcons[index].SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
	}
}

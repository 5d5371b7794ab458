using UnityEngine;

/// <summary>
/// 主界面功能按钮: the HUD's function button; it acts on what is in reach now (an NPC, a thing to
/// pick up), as a click on it.
/// </summary>
public class MainFaceFuncBt : MonoBehaviour
{
	public static MainFaceFuncBt Instance;

	public GameObject target;

	void Awake()
	{
		Instance = this;
	}

	public void HandleFuncBt()
	{
		target.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
	}
}

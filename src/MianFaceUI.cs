using UnityEngine;

/// <summary>
/// 主界面: the main HUD. Its buttons' handlers (touch or gamepad) open and close the function
/// menu, and hand the quest and HP buttons' actions to the quest tracker and the HP potion slot,
/// as a click on them.
/// </summary>
public class MianFaceUI : MonoBehaviour
{
	public static MianFaceUI instance_;

	public GameObject funcObj;		// 功能菜单
	public GameObject questTrack;	// 任务追踪
	public GameObject hpItem;		// 血瓶
	public Camera camera_;			// 界面相机 (guides point through it)

	void Awake()
	{
		instance_ = this;
	}

	public void ShowAndCloseFuncObj()
	{
		funcObj.SetActive(!funcObj.activeSelf);
	}

	public void HandleQuestClick()
	{
		questTrack.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
	}

	public void HandleAddHpBtnClick()
	{
		hpItem.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
	}
}

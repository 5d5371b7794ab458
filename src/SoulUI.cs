using UnityEngine;

/// <summary>
/// 战魂界面: the companion window; CurrentSoulindex is the companion it shows.
/// </summary>
public class SoulUI : MonoBehaviour
{
	public enum SoulMenu
	{
		SoulPreview,	// 战魂预览
	}

	// 打开时显示的页
	public static SoulMenu sm;
	public static SoulUI instance_;

	public int CurrentSoulindex;

	/// <summary>
	/// 打开战魂界面
	/// </summary>
	public static void OpenSoulUI()
	{
		WindowControl.ShowWindowWithCheckCoExist(WindowID.SOUL_WINDOW);
	}

	void Awake()
	{
		instance_ = this;
	}
}

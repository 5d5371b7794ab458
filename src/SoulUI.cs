using UnityEngine;

/// <summary>
/// 战魂界面: the companion window; CurrentSoulindex is the companion it shows.
/// </summary>
public class SoulUI : MonoBehaviour
{
	public static SoulUI instance_;

	public int CurrentSoulindex;

	void Awake()
	{
		instance_ = this;
	}
}

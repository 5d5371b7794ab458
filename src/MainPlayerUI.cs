using UnityEngine;

/// <summary>
/// 角色界面: the player's own window (character and bag).
/// </summary>
public class MainPlayerUI : MonoBehaviour
{
	public static MainPlayerUI instance_;

	void Awake()
	{
		instance_ = this;
	}

	public void Close()
	{
		gameObject.SetActive(false);
	}
}

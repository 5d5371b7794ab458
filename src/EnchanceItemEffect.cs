using UnityEngine;

/// <summary>
/// 装备特效: an effect shown over an item for a moment.
/// </summary>
public class EnchanceItemEffect : MonoBehaviour
{
	public float duration = 1f;

	public void PlayerItemEffect()
	{
		gameObject.SetActive(true);
		CancelInvoke("Hide");
		Invoke("Hide", duration);
	}

	void Hide()
	{
		gameObject.SetActive(false);
	}
}

using UnityEngine;

/// <summary>
/// 品质星: one star object per quality step, the first quality ones lit.
/// </summary>
public class QualityIconEffect : MonoBehaviour
{
	public GameObject[] stars = new GameObject[ItemQuality.MAX_QUALITY - 1];

	public void SetQuality(int quality)
	{
		for (int i = 0; i < stars.Length; i++)
			stars[i].SetActive(i < quality);
	}
}

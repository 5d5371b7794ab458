using UnityEngine;

/// <summary>
/// 斩首占旗结束界面的一行: one occupation's result (score, kills, flags); the top row and the
/// winning occupation (strictly above every other) are marked.
/// </summary>
public class BCOccupEndScoreUI : MonoBehaviour
{
	public UILabel lblOccup;
	public UILabel lblScore;
	public UILabel lblKill;
	public UILabel lblFlag;
	public GameObject topObj;
	public GameObject winObj;

	public void SetUI(BeheadedCamptureData data, int occup, bool isTop)
	{
		BeheadedCamptureData.OccupationItem item = data.endData.GetOccupItem(occup);
		lblOccup.text = RoleOccupation.ToString(occup);
		lblScore.text = item != null ? item.score.ToString() : "0";
		lblKill.text = item != null ? item.kill.ToString() : "0";
		lblFlag.text = item != null ? item.flag.ToString() : "0";
		topObj.SetActive(isTop);
		winObj.SetActive(data.endData.IsWinnerOccup(occup));
	}
}

/*
 * Writes one contestant's daily ranking into six labels, turning the numeric rank and medal into
 * text and the occupation and camp codes into display names through shared helpers; a null record
 * leaves the row as it was.
 */
using UnityEngine;

public class ContestDayRankItem : MonoBehaviour
{
    public UILabel Rank;
    public UILabel PlayerName;
    public UILabel Medal;
    public UILabel Job;
    public UILabel Camp;
    public UILabel GroupName;

    public void SetInfo(ContestPlayerData data)
    {
        if (data == null)
        {
            return;
        }

        Rank.text = data.rank.ToString();
        PlayerName.text = data.player_name;
        Medal.text = data.medal.ToString();
        Job.text = RoleOccupation.ToString(data.player_occ);
        Camp.text = GlobalFun.GetSpecielCampName(data.player_camp);
        GroupName.text = data.group_name;
    }
}

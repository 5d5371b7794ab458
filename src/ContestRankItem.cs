/*
 * Fills one ranking row with rank, name and score text and picks one of two background sprites,
 * the first for the highlighted row.
 */
using UnityEngine;

public class ContestRankItem : MonoBehaviour
{
    public UILabel rank_;
    public UILabel Name_;
    public UILabel record_;
    public UISprite BackgroundSprite;

    //设置赛制赛程列表项的值;
    public void setItemValue(string rank, string name, string record, bool isHighlight)
    {
        // Any null string leaves the whole row unchanged, including its background.
        if (rank == null || name == null || record == null)
        {
            return;
        }
        rank_.text = rank;
        Name_.text = name;
        record_.text = record;
        if (isHighlight)
        {
            BackgroundSprite.spriteName = "btn3_up";
        }
        else
        {
            BackgroundSprite.spriteName = "youjianhengchangtiaodekuang";
        }
    }
}

/*
 * Displays the local player's score and a remaining-time countdown while on either map of the
 * beheading capture activity. The panel hides itself on Awake unless the current map belongs to
 * that activity. After that it follows score updates through an ActivityData event and refreshes
 * the timer from the stored map times.
 */
using UnityEngine;
using XMLDATA;

public class PersonalScore : MonoBehaviour
{
    public UILabel lblScore;
    public UILabel lblTime;
    public UITable table;

    void Awake()
    {
        // OnDestroy removes this handler, so the static event does not keep calling a destroyed
        // component.
        ActivityData.OnBeheadedCamptureMyScore += OnBeheadedCamptureMyScore;
        gameObject.SetActive(false);
        lblTime.text = XYTime.GetCountDownMinuteStr(0);
        if (MiscBeheadedCamptureProxy.IsInMapFirst(World.currentMapRefid) || MiscBeheadedCamptureProxy.IsInMapSecond(World.currentMapRefid))
        {
            gameObject.SetActive(true);
            lblScore.text = ErrorCodes.GetTextFormat(ErrorCodes.COUNTRY_WAR_MY_SCORE, ActivityData.Instance.beheadedCamptureData.myscore);
        }
    }

    void OnDestroy()
    {
        ActivityData.OnBeheadedCamptureMyScore -= OnBeheadedCamptureMyScore;
    }

    void OnEnable()
    {

    }

    void Update()
    {
        // Skips the refresh unless OperateCD allows the "OnBeheadedCamptureRemainTime" operation
        // for the 1000 interval, so the timer text is not rebuilt every frame.
        if (!OperateCD.IsOperate("OnBeheadedCamptureRemainTime", 1000))
            return;

        if (World.currentMap != null && MiscBeheadedCamptureProxy.IsInMapFirst(World.currentMap.ID) && ActivityData.Instance.beheadedCamptureData.mapFirstTime != null)
        {
            lblTime.text = ErrorCodes.GetTextFormat(ErrorCodes.REMAIN_T_RED, XYTime.GetCountDownMinuteStr((uint)ActivityData.Instance.beheadedCamptureData.mapFirstTime.remainSecond));
        }

        if (World.currentMap != null && MiscBeheadedCamptureProxy.IsInMapSecond(World.currentMap.ID) && ActivityData.Instance.beheadedCamptureData.mapSecondTime != null)
        {
            lblTime.text = ErrorCodes.GetTextFormat(ErrorCodes.REMAIN_T_RED, XYTime.GetCountDownMinuteStr((uint)ActivityData.Instance.beheadedCamptureData.mapSecondTime.remainSecond));
        }
    }

    void OnBeheadedCamptureMyScore(BeheadedCamptureData data)
    {
        lblScore.text = ErrorCodes.GetTextFormat(ErrorCodes.COUNTRY_WAR_MY_SCORE, data.myscore);
    }
}

/*
 * Shows the lobby panel for activity 76. Awake reads the activity reference to fill the
 * description, level requirement and reward previews, and starts the background load. Each
 * OnEnable asks ActivityData for the weekly ranking, which comes back through
 * OnBeheadedCamptureWeekRank to OnWeekRank. OnEnter asks ActivityData to enter the activity.
 */
using UnityEngine;
using System;

//个人斩首战场界面
public class BeheadedCamptureUI : MonoBehaviour {

    public UITexture tex;
    public UILabel lblLevel;//等级限制
    public UILabel lblDesc;//简要
    public UILabel[] lblWinner;
    public ThingItem[] awards;
    public GameObject winnerObj;

    /// <summary>
    /// Set in Awake and cleared in OnDestroy; OnImgLoaded checks it because the background arrives
    /// asynchronously.
    /// </summary>
    private static BeheadedCamptureUI instance;

    public static void OpenUI()
    {
        WindowControl.ShowWindowWithCheckCoExist(184, true, true, true);
    }

    void Awake()
    {
        instance = this;
        ActivityData.OnBeheadedCamptureWeekRank += OnWeekRank;
        // Hidden until the first ranking reply fills the winner labels.
        winnerObj.SetActive(false);
        XYSingleAssetLoader.AsyncLoad("res/gui/zhanjiangduoqibeijing.tex", OnImgLoaded);
        ActivityReference actref = Global.activity_mgr.GetReference(76);
        ItemConfig[] items = actref != null ? actref.RewardItem : null;
        if (actref != null)
        {
            lblDesc.text = actref.Comment;
            lblLevel.text = ErrorCodes.GetTextFormat(ErrorCodes.BEHEADED_CAMPTURE_LEVEL, actref.MinLevel);

            ItemReference itemRef;
            for (int i = 0; i < awards.Length; i++)
            {
                if (items != null)
                {
                    if (i < items.Length)
                    {
                        itemRef = Global.item_mgr.GetReference(items[i].item_ref);
                        // Reward previews always show a count of 1, and slots past the reward list
                        // are cleared.
                        awards[i].SetItemInfor(itemRef, 1, false, true);
                    }
                    else
                    {
                        awards[i].Clear();
                    }
                }
            }
        }
    }

    void OnEnable()
    {
        ActivityData.Instance.BCReqWeekRank();
    }

    void OnDestroy()
    {
        ActivityData.OnBeheadedCamptureWeekRank -= OnWeekRank;
        instance = null;
    }

    void OnImgLoaded(object context, UnityEngine.Object res)
    {
        if (instance && tex)
        {
            tex.enabled = true;
            tex.mainTexture = res as Texture;
        }
    }

    void OnWeekRank(BeheadedCamptureData data)
    {
        winnerObj.SetActive(true);
        // Each label shows a name followed by its occupation in parentheses; labels past the
        // ranking's length are blanked.
        for (int i = 0; i < lblWinner.Length; i++)
        {
            if (i < data.weekRank.Count)
            {
                lblWinner[i].text = data.weekRank[i].name + "(" + RoleOccupation.ToString(data.weekRank[i].occup) + ")";
            }
            else
            {
                lblWinner[i].text = string.Empty;
            }
        }
    }

    void OnEnter()
    {
        ActivityData.Instance.BCReqEnter();
    }
}

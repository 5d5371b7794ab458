/*
 * Shows the results window at the end of activity 76. Initialize subscribes OpenUI to
 * ActivityData's end event; OpenUI opens window 185 and passes the data to SetData, which fills
 * the occupation score rows and reward slots.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

//个人斩首战场结束界面
public class BeheadedCamptureEndUI : MonoBehaviour,IUIEntry {
    
    public ThingItem[] awards;
    public BCOccupEndScoreUI[] occupScoreUI;

    public int GetDefineID()
    {
        return 0;
    }

    public static void Initialize()
    {
        ActivityData.OnBeheadedCamptureEndData += OpenUI;
    }

    public static void OpenUI(BeheadedCamptureData data)
    {
        GameObject obj = WindowControl.ShowWindowWithCheckCoExist(185, true, true, true);
        obj.GetComponent<BeheadedCamptureEndUI>().SetData(data);
    }

    void SetData(BeheadedCamptureData data)
    {
        // Rows are filled in rank order, and only the first row gets true as the third argument;
        // rows past the rank count keep their previous content.
        for (int i = 0; i < occupScoreUI.Length; i++)
        {
            if(i < data.endData.occupRank.Count)
                occupScoreUI[i].SetUI(data, data.endData.occupRank[i].occup, i == 0);
        }

        List<ItemConfig> itemConfig = data.endData.awards;

        ItemReference itemRef;
        ActivityReference actref = Global.activity_mgr.GetReference(76);
        // Without the activity 76 reference, or with a null award list, the award slots are left
        // unchanged; otherwise slots past the list are cleared.
        if (actref != null)
        {

            for (int i = 0; i < awards.Length; i++)
            {
                if (itemConfig != null)
                {
                    if (i < itemConfig.Count)
                    {
                        itemRef = Global.item_mgr.GetReference(itemConfig[i].item_ref);
                        awards[i].SetItemInfor(itemRef, itemConfig[i].count, false, false);
                    }
                    else
                    {
                        awards[i].Clear();
                    }
                }
            }

        }
    }
}

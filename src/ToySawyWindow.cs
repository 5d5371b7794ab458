/*
 * Lets the player choose which of a toy's three skills a newly obtained skill replaces. setInfo
 * shows the new skill and the current icons. OnChangeSkill sends the first checked slot to
 * MainPlayer.ChangeToySkill and closes.
 */
using UnityEngine;

public class ToySawyWindow : MonoBehaviour {

    public ToySkillItem newSkillItem;
    int toyIndex;
    public UICheckbox[] skillCheckBox = new UICheckbox[3];
    public UISprite[] skillSprites = new UISprite[3];
    public UILabel DescLabel;
    

    public void setInfo(int index,int skillid)
    {
        toyIndex = index;
        gameObject.SetActive(true);

        SkillReference refe;
        refe= Global.sr_mgr.GetReference(skillid);
        if (refe == null)
        {
            return;
        }
        newSkillItem.SetInfo(refe, 1);
        DescLabel.text = refe.SkillDesc;

        Toy toy = MainPlayer.Instance.GetToy(index);
        if (toy == null)
        {
            return;
        }
        // Slot 0 starts checked; the loop stops at the first empty skill slot, leaving later
        // checkboxes and icons untouched.
        for (int i = 0; i < 3; ++i)
        {
            if (toy.skils[i] == null)
            {
                return;
            }
            skillCheckBox[i].isChecked = (i==0);
            skillSprites[i].spriteName = UIManager.GetUISprintname(toy.skils[i].reference.IconFile);
        }
    }

    void OnClose()
    {
        gameObject.SetActive(false);
    }

    void OnChangeSkill()
    {
        for (int i = 0; i < 3; i++)
        {
            if (skillCheckBox[i].isChecked)
            {
                // Uses ToyUI's current toy index; if no box is checked, nothing is sent and the
                // window stays open.
                MainPlayer.Instance.ChangeToySkill(ToyUI.Instance_.CurrentToy.index, i);
                OnClose();
                break;
            }
        }
    }
}

/*
 * One skill icon: SetInfo shows the icon for a skill reference or hides it for null, and a click
 * opens SkillTipsUI with that skill and level unless NoClickRespond is set.
 */
using UnityEngine;

public class ToySkillItem : MonoBehaviour {

    public UISprite itemIcon;

    SkillReference skillRefe;
	
    public Camera camera_;

    public bool NoClickRespond=false;

    int Level;

    
	public void SetInfo(SkillReference refe, int level)
    {
        // Clearing skillRefe on null makes later clicks do nothing.
        skillRefe = refe;
        if (refe == null)
        {
            itemIcon.gameObject.SetActive(false);
            return;
        }
        Level = level;
        skillRefe = refe;
        itemIcon.spriteName = UIManager.GetUISprintname(skillRefe.IconFile);
        itemIcon.gameObject.SetActive(true);
        
    }

    void OnClick()
    {
        if (NoClickRespond)
        {
            return;
        }

        if (skillRefe == null)
        {
            return;
        }
       SkillTipsUI.SetTips(this.transform, skillRefe, Level, camera_);
    }
}

/*
 * Shows one pet's skill page: its name, a page counter, three skill slots and a 3D model, plus a
 * right-hand panel for the selected slot. setInfo is the entry point. It moves ToyUI to the
 * requested page, updates the arrows, fills the slots and checks the remembered slot box. It then
 * lets setRightView choose between two panels: a list of skill books from the bag when the slot is
 * empty, or the learned skill's details. CurrentSelectIndex is the state shared by every handler:
 * the learn, forget and level-up actions all act on the slot it names. Those actions only hand
 * requests to MainPlayer or ToyUI.
 */
using UnityEngine;

public class ToySkillView : MonoBehaviour {
    public UITexture TextureBg;
    public UILabel NameLabel;
    public UILabel PageLabel;
    public GameObject ButtonLeft;
    public GameObject ButtonRight;

    public UICheckbox[] SkillBoxes = new UICheckbox[3];
    public UISprite[] SkillSprites = new UISprite[3];
    public GameObject[] SkillLearnLabels = new GameObject[3];
    public GameObject LearnSkillObject;
    public GameObject SkillInfoObject;

    /// <summary>
    /// Slot 0 to 2 among SkillBoxes. setRightView sets it from whichever box is checked, and it is
    /// kept across page changes, so the same slot stays selected on the next toy.
    /// </summary>
    private int CurrentSelectIndex = 0;
    public Transform ModelParent;
    /// <summary>
    /// Model currently shown under ModelParent; createObject reuses it when the appearance id
    /// matches and it has finished loading.
    /// </summary>
    private RoleObject ro_;

    public UIGrid SkillContanter;
    public GameObject SkillTemplate;
    public GameObject NothingObject;
    public UIImageButton ButtonLearn;
    /// <summary>
    /// Skill book entry picked in the learn list through OnSelectSkillItem; ButtonLearn is enabled
    /// whenever it is set.
    /// </summary>
    private ToyLearnSkillItem CurretnSkillItem = null;

    public UISprite InfoSprite;
    public UILabel InfoType;
    public UILabel InfoTarget;
    public UILabel InfoDesc;
    public UILabel InfoName;
    public UILabel InfoLevel;
    public UILabel InfoCD;
    public UIImageButton LevelUpButton;
   
    

    void OnEnable()
    {
        // Once the first load has activated the background object, later enables skip the request.
        if (!TextureBg.gameObject.activeInHierarchy)
        {
            XYSingleAssetLoader.AsyncLoad("res/gui/chongwudanbeijing1.tex", OnBgLoaded);
        }
    }

    void OnBgLoaded(object context, Object res)
    {
        TextureBg.mainTexture = res as Texture;
        TextureBg.gameObject.SetActive(true);
    }

    public void setInfo(int index)
    {
        gameObject.SetActive(true);
        // setPage must run before setButton and before CurrentToy is read, since both depend on
        // the page ToyUI now holds.
        ToyUI.Instance_.setPage(index);
        setButton();
        Toy toy = ToyUI.Instance_.CurrentToy;
        if (toy == null) return;
        NameLabel.text = toy.name;

        PageLabel.text = (index + 1) + "/" + MainPlayer.Instance.DisplayToysCount;
        // Each icon is hidden first and shown only when the slot holds a skill; an empty slot
        // shows its learn label instead.
        for (int i = 0; i < 3; i++)
        {
            SkillSprites[i].gameObject.SetActive(false);
            if (toy.skils[i] != null)
            {
                SkillSprites[i].spriteName = UIManager.GetUISprintname(toy.skils[i].reference.IconFile);
                SkillSprites[i].gameObject.SetActive(true);
                SkillLearnLabels[i].SetActive(false);
            }
            else
            {
                SkillLearnLabels[i].SetActive(true);
            }
        }
        // Re-checks the remembered slot's box so that setRightView, which scans the boxes, finds
        // it.
        SkillBoxes[CurrentSelectIndex].isChecked = true;
        setRightView();

        createObject(toy.CurretnLeveApprid());
    }

    void OnTextureLoaded(object context, Object res)
    {
        UITexture tex = context as UITexture;
        tex.mainTexture = res as Texture;
        tex.gameObject.SetActive(true);
    }

    void setButton()
    {
        int count = MainPlayer.Instance.DisplayToysCount;
        // Example with count 3: on page 0 only the right arrow shows, on page 2 only the left one;
        // with a single toy both stay hidden.
        ButtonLeft.SetActive(ToyUI.Instance_.CurretnPage != 0
            && count > 1);
        ButtonRight.SetActive(ToyUI.Instance_.CurretnPage < count - 1
            && count > 1);
    }

    void setRightView()
    {
        // The first checked box wins; if none is checked, CurrentSelectIndex keeps its previous
        // value.
        for (int i = 0; i < 3; i++)
        {
            if (SkillBoxes[i].isChecked)
            {
                CurrentSelectIndex = i;
                break;
            }
        }
        Toy toy = MainPlayer.Instance.GetDisplayToy(ToyUI.Instance_.CurretnPage);
        if (toy == null) return;

        ToySkill skill = toy.skils[CurrentSelectIndex];
        if (skill == null)
        {
            setLearnView();
        }
        else
        {
            setSkillInfoView();
        }
    }

    void OnHandleLeft()
    {
        // setButton hides this arrow on the first page, so while it can be clicked the page passed
        // is at least 0.
        setInfo(ToyUI.Instance_.CurretnPage - 1);
    }

    void OnHandleRight()
    {
        setInfo(ToyUI.Instance_.CurretnPage + 1);
    }

 

    void setLearnView()
    {
        LearnSkillObject.SetActive(true);
        SkillInfoObject.SetActive(false);
        // Clears the list by repeatedly removing the first child until the container is empty.
        while (SkillContanter.transform.GetChildCount() > 0)
        {
            NGUITools.Destroy(SkillContanter.transform.GetChild(0).gameObject);
        }
        bool has = false;
        ClientItem[] bags = MainPlayer.Instance.Bag;
        for (int i = 0; i < bags.Length; i++)
        {
            // Only non-null bag entries whose item is flagged as a toy skill book get a list
            // entry, built from the item's refid.
            if (bags[i] != null && bags[i].reference.isToySkillBook)
            {
                has = true;
                GameObject obj = NGUITools.AddChild(SkillContanter.gameObject, SkillTemplate);
                obj.SetActive(true);
                ToyLearnSkillItem item = obj.GetComponent<ToyLearnSkillItem>();
                if (item != null)
                {
                    item.setInfo(bags[i].refid);
                }
            }
        }

        SkillContanter.Reposition();
        NothingObject.SetActive(!has);
        // The learn button follows whether a book item is selected at this point.
        ButtonLearn.isEnabled = CurretnSkillItem != null;
    }

    void OnSelectSkillItem(ToyLearnSkillItem item)
    {
        CurretnSkillItem = item;
        ButtonLearn.isEnabled = true;
    }

    void OnLearnSkill()
    {
        if (CurretnSkillItem == null) return;
        // The book's item id is mapped to a skill id; if the toy already has that skill, a prompt
        // is shown and nothing is sent.
        int skillid = ToyProxy.GetSkillId(CurretnSkillItem.ItemId);

        if (ToyUI.Instance_.CurrentToy.HasSkill(skillid))
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.TOY_ALREADY_HAS_SKILL)
                , false, 0, 40, 1.5f);
            return;
        }

        // Sends the toy's index, the selected slot and the skill id; this view is not refreshed
        // here.
        MainPlayer.Instance.LearnToySkill(ToyUI.Instance_.CurrentToy.index, CurrentSelectIndex, skillid);
    }

    void createObject(int ApprId)
    {
        // If the same appearance is already loaded, it replays the stand animation instead of
        // rebuilding the model.
        if (ro_ != null && ro_.cr.Apprid == ApprId && ro_.IsLoadOver)
        {
            ro_.PlayAni("stand");
            return;
        }
        if (ro_ != null)
        {
            ro_.Dispose();
            ro_ = null;
        }

        // Builds a new role for the appearance id under ModelParent with unit scale and no
        // rotation; the four listed ids are placed 1.78 lower on y, and all others sit at the
        // origin.
        ClientRole cr = new ClientRole(2);
        cr.Apprid = ApprId;
        ro_ = RoleObject.CreateGameObject(cr, true);
        ro_.defAcName = "stand";
        ro_.Setlayer(11);
        ro_.Transform.parent = ModelParent;
        ro_.Transform.localScale = Vector3.one;
        ro_.Transform.localEulerAngles = Vector3.zero;
        if (ApprId == 30594 || ApprId == 30588 || ApprId == 30598 || ApprId == 30600)
        {
            ro_.Transform.localPosition = new Vector3(0, -1.78f, 0);
        }
        else
        {
            ro_.Transform.localPosition = new Vector3(0, 0, 0);
        }
    }

    void setSkillInfoView()
    {
        LearnSkillObject.SetActive(false);
        SkillInfoObject.SetActive(true);
        Toy toy = MainPlayer.Instance.GetDisplayToy(ToyUI.Instance_.CurretnPage);
        if (toy == null) return;

        ToySkill skill = toy.skils[CurrentSelectIndex];
        if (skill == null) return;
        InfoSprite.spriteName = UIManager.GetUISprintname(skill.reference.IconFile);
        InfoName.text = skill.reference.Name;
        // Example: level 3 shows "Lv3".
        InfoLevel.text = "Lv" + skill.level;
        if (skill.IsAOE)
            InfoType.text = ErrorCodes.GetText(ErrorCodes.COMMON_SKILL_MUP);
        else InfoType.text = ErrorCodes.GetText(ErrorCodes.COMMON_SKILL_SINGLE);
        // The enemy check runs second, so its text wins when both flags are set; if neither flag
        // is set, the label keeps its previous text.
        if (skill.CastOnSelf)
            InfoTarget.text = ErrorCodes.GetText(ErrorCodes.COMMON_SKILL_FRIEND);
        if (skill.CastOnEnemy)
            InfoTarget.text = ErrorCodes.GetText(ErrorCodes.COMMON_SKILL_ENEMY);
        // Divides CD by 1000 before appending the seconds text, so a CD of 3000 shows 3.
        InfoCD.text = (skill.CD / 1000) + ErrorCodes.GetText(ErrorCodes.COMMON_SECOND);
        string s = skill.reference.EffectDesc;
        // FixedDescript rewrites s in place using the skill's current-level effect before it is
        // shown.
        Tips.FixedDescript(ref s, skill.curLevelEffect_);
        InfoDesc.text = s;

        // Level-up stays enabled only while the skill is below the toy's level: a skill at 4 on a
        // level-5 toy is enabled, and 5 on 5 is not.
        LevelUpButton.isEnabled = skill.level < toy.level;
    }

    void OnHandleForget()
    {
        // Forgetting is refused while the bag is full, before any dialog is opened.
        if (MainPlayer.Instance.CheckBagFull())
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_NOT_ENOUGH_BAG_SPACE,
                false, 0, 40, 1.5f);
            return;
        }
        Toy toy = ToyUI.Instance_.CurrentToy;
        if (toy == null) return;

        ToySkill skill = toy.skils[CurrentSelectIndex];
        if (skill == null) return;

        string s = ErrorCodes.GetTextFormat(ErrorCodes.TOY_FORGET_PROMPT, skill.reference.Name, skill.level,
            skill.ForgetString());
        CommonMsgBoxUI.CreateCommonMsgBox(OnForgetMessageBox,
            ErrorCodes.GetText(ErrorCodes.TOY_FORGET_TITLE), s, ErrorCodes.GetText(ErrorCodes.COMMON_OK),
            ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL));
        
    }

    void OnForgetMessageBox(CommonMsgBoxUI.CommonMsg om)
    {
        // Only the first button sends the forget request, using the toy and slot selected at the
        // moment of the click.
        if (om.ct_ == CommonMsgBoxUI.ClickType.First)
        {
            MainPlayer.Instance.ForgetToySkill(ToyUI.Instance_.CurrentToy.index, CurrentSelectIndex);
        }
    }

    void OnHandleLevelUp()
    {
        Toy toy = MainPlayer.Instance.GetDisplayToy(ToyUI.Instance_.CurretnPage);
        if (toy == null) return;

        ToySkill skill = toy.skils[CurrentSelectIndex];
        if (skill == null) return;
        // Levelling up happens in a separate window that ToyUI opens for this skill.
        ToyUI.Instance_.openSkillLevelUpWindow(skill);
    }
	
}

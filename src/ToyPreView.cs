/*
 * Shows the catalogue page of toys: a selectable list of every toy reference, the shared skill set
 * at level 100, and details for the selected toy. Those details are its name, quality, nine stats
 * at its last level and last star config, its model, and the collected piece count. setInfo
 * activates the page, builds the skills and the list once, then refreshes the selected toy through
 * OnToySelect. List items send OnToySelect back here when clicked. OnHandleGet turns enough pieces
 * into a new toy through MainPlayer.
 */
using UnityEngine;

public class ToyPreView : MonoBehaviour {

    public UITexture TextureBg;
    public UILabel NameLabel;
    public UILabel QualityLabel;
    public UILabel SkillDropPromptLabel;
    public UILabel[] PropertyLabel = new UILabel[9];
    public ToySkillItem[] Skills = new ToySkillItem[9];
    public Transform ModelParent;

    RoleObject ro_;

    public UILabel PieceLabel;

    public UIGrid ToyContainer;
    public GameObject ToyTemplate;
    /// <summary>
    /// The selected toy reference. It is set to the first list entry when the list is built,
    /// replaced on each selection, and used by OnHandleGet.
    /// </summary>
    ToyReference CurrentToy;

    void OnEnable()
    {
        if (!TextureBg.gameObject.activeInHierarchy)
        {
            XYSingleAssetLoader.AsyncLoad("res/gui/chongwutujianbeijing.tex", OnBgLoaded, null, false); 
        }
    }

    void OnBgLoaded(System.Object context, UnityEngine.Object res)
    {
        TextureBg.mainTexture = res as Texture;
        TextureBg.gameObject.SetActive(true);
    }

    public void setInfo()
    {
        gameObject.SetActive(true);
        setSkills();
        setToys();
        // On later openings the list and skills are skipped, but the selected toy is shown again
        // so the piece count reflects the current bag.
        if (CurrentToy != null)
        {
            OnToySelect(CurrentToy);
        }
    }
    /// <summary>
    /// Makes setSkills do its work only on the first call for this component.
    /// </summary>
    bool setskillbefore = false;
    void setSkills()
    {
        if (setskillbefore)
        {
            return;
        }
        setskillbefore = true;
        SkillReference refe;
        // Every catalogue skill is shown at a fixed level 100, which each item passes on to its
        // tips.
        int Level = 100;
        
        ToyConfig Toyconfig = ToyProxy.config;
        
        for(int i=0;i<Skills.Length;++i)
        {
            // Skill i comes from ToyProxy config entry i, so skillConfig must hold at least as
            // many entries as Skills (nine); a missing reference leaves that widget unchanged.
            refe = Global.sr_mgr.GetReference(Toyconfig.skillConfig[i].skillID);
            if (refe == null)
            {
                continue;
            }
            Skills[i].SetInfo(refe, Level);
        }
    }

    void setToys()
    {
        // A child already in the container means the list was built, so entries are not added
        // twice.
        if (ToyContainer.transform.GetChildCount() > 0)
        {
            return;
        }
        bool issetselect=false;
        Global.toy_mgr.ForEach((refe) =>
        {
            GameObject ToyObject = NGUITools.AddChild(ToyContainer.gameObject, ToyTemplate);
            ToyObject.SetActive(true);
            ToyPreViewItem preitem=ToyObject.GetComponent<ToyPreViewItem>();
            if (preitem != null)
            {
                preitem.setInfo(refe);
            }
            // Only the first toy from toy_mgr is checked and becomes CurrentToy; later entries are
            // added unchecked.
            if (!issetselect)
            {
                UICheckbox checkbox = preitem.GetComponent<UICheckbox>();
                if (checkbox)
                {
                    checkbox.isChecked = true;
                }
                CurrentToy=refe;
                issetselect = true;
            }
        });
        // Lays out the children added above in the grid.
        ToyContainer.Reposition();
    }

    void OnToySelect(ToyReference refe)
    {
        if (refe == null)
        {
            return;
        }
        CurrentToy = refe;
        SkillDropPromptLabel.text = ErrorCodes.GetText(ErrorCodes.TOY_SKILL_DROP_PROMPT);
        // For edition_type 2, toys with ID 15 or 16 get a second prompt text in place of the
        // default one.
        if (Global.edition_type == 2)
        { 
            if(CurrentToy.ID == 15 || CurrentToy.ID == 16)
            {
                SkillDropPromptLabel.text = ErrorCodes.GetText(ErrorCodes.TOY_SKILL_DROP_PROMPT1);
            }    
        }

        NameLabel.text = refe.Name;
        QualityLabel.text = ItemReference.GetColorStrByQulity(refe.Quality) + ItemReference.GetColorDisplayByQuality(refe.Quality) + "[-]";

        // Uses the last entries of both config arrays, with the same ten-thousandths scaling as
        // the level-up page; for example, def 80 with param 15000 shows 120.
        ToyLevelUpConfig lvConfig = refe.LevelConfig[refe.LevelConfig.Length-1];
        int param = refe.StarLevelConfig[refe.StarLevelConfig.Length - 1].StarPropertyParam;
        int prop = (int)(lvConfig.max_hp * (param / 10000f));
        PropertyLabel[0].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_LIFE),
                                              prop);
        prop = (int)(lvConfig.atk * (param / 10000f));
        PropertyLabel[1].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_ATK),
                                              prop);
        prop = (int)(lvConfig.def * (param / 10000f));
        PropertyLabel[2].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_DEF),
                                              prop);
        prop = (int)(lvConfig.hit * (param / 10000f));
        PropertyLabel[3].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_HIT),
                                              prop);
        prop = (int)(lvConfig.dodge * (param / 10000f));
        PropertyLabel[4].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_DODGE),
                                              prop);
        prop = (int)(lvConfig.crit * (param / 10000f));
        PropertyLabel[5].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_CIRT),
                                              prop);
        prop = (int)(lvConfig.crit_avoid * (param / 10000f));
        PropertyLabel[6].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_CIRTMULTI), prop);
        prop = (int)(lvConfig.fire_atk * (param / 10000f));
        PropertyLabel[7].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_FIRE_ATK),
                                              prop);
        prop = (int)(lvConfig.fire_def * (param / 10000f));
        PropertyLabel[8].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_FIRE_DEF),
                                              prop);


        // The model uses the appearance id of that last level config.
        createObject(lvConfig.ApprId);

        // Pieces are counted from the bag and shown as have against need, using the same item and
        // count that OnHandleGet checks.
        int HaveCount = MainPlayer.Instance.BagGetAvailableCount(CurrentToy.NeedDebrisItemId);
        int NeedCount = CurrentToy.NeedDebrisItemCount;
        PieceLabel.text = ErrorCodes.GetTextFormat(ErrorCodes.TOY_PIECE, HaveCount, NeedCount);
    }

    /// <summary>
    /// Same model handling as the level-up page: a loaded model with this appearance id is kept and
    /// replays stand, while any other is disposed and rebuilt, with four ids lowered by 1.78.
    /// </summary>
    void createObject(int ApprId)
    {
        if (ro_ != null && ro_.cr.Apprid == ApprId && ro_.IsLoadOver)
        {
            ro_.PlayAni("stand");
            return;
        }

        if (ro_)
        {
            ro_.Dispose();
            ro_ = null;
        }

        ClientRole cr = new ClientRole(2);
        cr.Apprid = ApprId;

        ro_ = RoleObject.CreateGameObject(cr, true);
        ro_.defAcName = "stand";
        ro_.Setlayer(11);

        ro_.Transform.parent = ModelParent;
        ro_.Transform.localScale = Vector3.one;
        ro_.Transform.localEulerAngles = Vector3.zero;
        if ((ApprId == 30594) || (ApprId == 30588) || (ApprId == 30598) || (ApprId == 30600))
        {
            ro_.Transform.localPosition = new Vector3(0, -1.78f, 0);
        }
        else
        {
            ro_.Transform.localPosition = new Vector3(0, 0, 0);
        }
        
    }
    void OnHandleGet()
    {
        // At 10 displayed toys a full prompt is shown and no toy is created.
        if (MainPlayer.Instance.DisplayToysCount == 10)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.TOY_FULL_PROMPT, false, 0, 40, 1.5f);
            return;
        }

        // The new toy is requested only when the bag holds NeedDebrisItemCount of
        // NeedDebrisItemId.
        if (MainPlayer.Instance.CheckItemEnough(CurrentToy.NeedDebrisItemId, CurrentToy.NeedDebrisItemCount))
        {
            MainPlayer.Instance.GetNewToy(CurrentToy.ID);
        }
    }
}

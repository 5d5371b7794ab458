/*
 * Shows the level-up page for one displayed toy: its name, page position, level, quality, star
 * level, thirteen scaled stats, three skills, feed cost and a 3D model. setInfo(index) is the
 * entry point, and it stores the page in ToyUI first. setButton, the left and right handlers and
 * OnHandleAmountFeed then all read the same ToyUI.Instance_.CurretnPage. While the view is enabled
 * it listens to MainPlayer's ToyGetNewSkill event and passes the toy index and skill id to the
 * swap window. The model in ro_ is kept between calls and rebuilt only when the appearance id
 * changes.
 */
using System;
using System.Linq;
using UnityEngine;

public class ToyLevelUpView : MonoBehaviour
{
    public UITexture TextureBg;
    public UILabel NameLabel;
    public UILabel PageLabel;
    public UILabel LevelLable;
    public UILabel QualityLabel;
    public UILabel StarLable;
    public UILabel[] PropertyLabel = new UILabel[13];

    public GameObject ButtonLeft;
    public GameObject ButtonRight;

    public ToySkillItem[] Skills = new ToySkillItem[3];
    public UILabel DescLabel;
    public UILabel MoneyLabel;
    public Transform ModelParent;

    /// <summary>
    /// Model shown under ModelParent; createObject reuses it when the appearance id matches and
    /// loading has finished.
    /// </summary>
    RoleObject ro_;
    public UIImageButton  ButtonFeed;
    public UIImageButton  ButtonAmountFeed;

    /// <summary>
    /// Filled by OpenSawnWindow when MainPlayer raises ToyGetNewSkill.
    /// </summary>
    public ToySawyWindow sawyWindow;
    
    void OnEnable()
    {
        // The background loads only while its object is inactive; OnBgLoaded activates it, so
        // later enables skip the load.
        if (!TextureBg.gameObject.activeInHierarchy)
        {
            XYSingleAssetLoader.AsyncLoad("res/gui/chongwudanbeijing1.tex", OnBgLoaded, null, false);
        }
          
        // Subscribed here and removed in OnDisable, so repeated enable and disable cycles do not
        // stack handlers, and a hidden view gets no new-skill callbacks.
        MainPlayer.Instance.ToyGetNewSkill += OpenSawnWindow;
    }
    void OnDisable()
    {
        MainPlayer.Instance.ToyGetNewSkill -= OpenSawnWindow;
    }
    void OpenSawnWindow(int index,int skillid)
    {
        // The feed window is closed before the swap window opens for the toy index and skill id
        // from the event.
        ToyUI.Instance_.closeFeedWindow();
        sawyWindow.setInfo(index, skillid);
    }

    void OnBgLoaded(System.Object context, UnityEngine.Object res)
    {
        TextureBg.mainTexture = res as Texture;
        TextureBg.gameObject.SetActive(true);
    }
    public void setInfo(int index)
    {
        gameObject.SetActive(true);
        // The page must be stored before setButton runs, because setButton reads CurretnPage from
        // ToyUI.
        ToyUI.Instance_.setPage(index);
        setButton();
        Toy toy = MainPlayer.Instance.GetDisplayToy(index);
        // With no toy at this index the page and arrows are already updated, but the labels,
        // skills and model keep what the previous toy showed.
        if (toy == null)
        {
            return;
        }

        NameLabel.text = toy.name;
        // The page is shown one-based, so index 0 of 3 toys reads 1/3.
        PageLabel.text = index+1 + "/" + MainPlayer.Instance.DisplayToysCount;
        LevelLable.text = toy.level.ToString();
        QualityLabel.color = ItemReference.GetColorByQuality(toy.prop.Quality);
        QualityLabel.text = ItemReference.GetColorDisplayByQuality(toy.prop.Quality);
        StarLable.text = toy.starLevel.ToString();
        ToyLevelUpConfig lvConfig = toy.CurretnLeveConfig();
        ToyStarLevelUpConfig StarLvConfig = toy.CurretnStarLeveConfig();
        // StarPropertyParam scales each level stat in ten-thousandths, and the result is
        // truncated. For example, max_hp 500 with param 12000 gives 500 * 1.2 = 600, and atk 33
        // gives 39.6, shown as 39.
        int param = StarLvConfig.StarPropertyParam;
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
        // Label slots do not follow the order of computation: wind attack and defence go to 7 and
        // 8, fire to 9 and 10, and thunder to 11 and 12.
        prop = (int)(lvConfig.wind_atk * (param / 10000f));
        PropertyLabel[7].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_WIND_ATK),
                                              prop);
        prop = (int)(lvConfig.thunder_atk * (param / 10000f));
        PropertyLabel[11].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_THUNDER_ATK),
                                              prop);
        prop = (int)(lvConfig.fire_atk * (param / 10000f));
        PropertyLabel[9].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_FIRE_ATK),
                                              prop);
        prop = (int)(lvConfig.wind_def * (param / 10000f));
        PropertyLabel[8].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_WIND_DEF),
                                              prop);
        prop = (int)(lvConfig.thunder_def * (param / 10000f));
        PropertyLabel[12].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_THUNDER_DEF),
                                              prop);
        prop = (int)(lvConfig.fire_def * (param / 10000f));
        PropertyLabel[10].text = string.Format("[B9774B]{0}[-]:{1}", ErrorCodes.GetText(ErrorCodes.COMMON_FIRE_DEF),
                                              prop);



        // The cost shown is AmountLevelUpCost of the current level config, the same value
        // OnHandleAmountFeed checks and charges.
        MoneyLabel.text = lvConfig.AmountLevelUpCost.ToString();
        DescLabel.text = toy.prop.Description;

        // Each of the three skill widgets reads toy.skils at the same index; an empty slot hides
        // that widget's icon.
        for (int i = 0; i < Skills.Length; ++i)
        {
            if (toy.skils[i]==null)
            {
                Skills[i].SetInfo(null, 1);
            }
            else
            {
                Skills[i].SetInfo(toy.skils[i].reference, toy.skils[i].level);
            }
        }

        createObject(toy.CurretnLeveApprid());

        // Both feed buttons share one enabled state, taken from toy.CanFeed().
        ButtonAmountFeed.isEnabled = ButtonFeed.isEnabled = toy.CanFeed();
    }
    /// <summary>
    /// Example with 3 toys: page 0 shows only the right arrow, page 1 shows both, and page 2 shows
    /// only the left; with a single toy both stay hidden.
    /// </summary>
    void setButton()
    {
        int ToyCount = MainPlayer.Instance.DisplayToysCount;

        ButtonLeft.SetActive(ToyUI.Instance_.CurretnPage != 0 && ToyCount > 1);
        ButtonRight.SetActive(ToyUI.Instance_.CurretnPage < ToyCount-1 && ToyCount > 1);
    }

    /// <summary>
    /// The arrows are hidden at the first and last page, so paging through them keeps the index
    /// within 0..DisplayToysCount-1.
    /// </summary>
    void OnHandleLeft()
    {
        setInfo(ToyUI.Instance_.CurretnPage - 1);
    }

    void OnHandleRight()
    {
        setInfo(ToyUI.Instance_.CurretnPage + 1);
    }

    void createObject(int ApprId)
    {
        // If the same appearance is already loaded, only the stand animation is replayed instead
        // of rebuilding the model.
        if (ro_ != null && ro_.cr.Apprid == ApprId && ro_.IsLoadOver)
        {
            ro_.PlayAni("stand");
            return;
        }

        // The old model is disposed before a new one is made, so only one stays under ModelParent.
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
        // These four appearance ids are lowered by 1.78 on the local y axis; every other model
        // sits at the parent origin.
        if ((ApprId == 30594) || (ApprId == 30588) || (ApprId == 30598) || (ApprId == 30600))
        {
            ro_.Transform.localPosition = new Vector3(0, -1.78f,0);
        }
        else
        {
            ro_.Transform.localPosition = new Vector3(0, 0, 0);
        }
        
    }
    void OnHandleFeed()
    {
        // Plain feeding goes through ToyUI's feed window; this view only opens it.
        ToyUI.Instance_.openFeedWindow();
    }
    void OnHandleAmountFeed()
    {
        // Acts on the toy at the current page stored by setInfo.
        Toy toy = MainPlayer.Instance.GetDisplayToy(ToyUI.Instance_.CurretnPage);
        if (toy == null)
        {
            return;
        }

        ToyLevelUpConfig lvConfig = toy.CurretnLeveConfig();

        if (MainPlayer.Instance.AmountIsEnough(lvConfig.AmountLevelUpCost))
        {
            // When edition_type is 2 the cost must be confirmed first, and feeding runs only if
            // the box's first button is clicked; in other editions it feeds at once.
            if (Global.edition_type == 2)
            { 
                MainPlayer.Instance.CostAmountReconfirm(lvConfig.AmountLevelUpCost, (om) =>
                {
                    if (om.ct_ == CommonMsgBoxUI.ClickType.First)
                    {
                        MainPlayer.Instance.AmountFeedToy(toy.index);
                    }
                });
                return;
            }
            MainPlayer.Instance.AmountFeedToy(toy.index);
            
            
        }
        else
        {
            // Not enough currency: the recharge prompt is shown and nothing is fed.
            GameMessgeUI.ShowAskRecharge();
        }
    }
}

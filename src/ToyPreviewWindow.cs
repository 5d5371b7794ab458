/*
 * Shows what a toy would turn into. From the toy's current star config it looks up the target toy
 * by ConvertID. It then shows that toy's name, icon, quality color, star count and thirteen stats
 * at the convert level and star. The skill widgets show the skills of the toy passed in. The
 * window activates itself in setInfo and hides in OnClose, and the icon arrives asynchronously
 * through OnTextureLoaded.
 */
using UnityEngine;

public class ToyPreviewWindow : MonoBehaviour {

    public UITexture HeadTexture;
    public UISprite QualitySprite;
    public UILabel NameLabel;
    public UILabel StarLabel;
    public UILabel[] PropertyLabel = new UILabel[13];
    public ToySkillItem[] Skills = new ToySkillItem[3];

    public void setInfo(Toy toy)
    {
        if (toy == null)
        {
            return;
        }

        ToyStarLevelUpConfig config = toy.CurretnStarLeveConfig();
        ToyReference refe = Global.toy_mgr.GetReference(config.ConvertID);
        // An unknown ConvertID returns before SetActive, so the window does not open.
        if (refe == null)
        {
            return;
        }
        gameObject.SetActive(true);
        NameLabel.text = refe.Name;
        StarLabel.text = config.ConvertStar.ToString();
        QualitySprite.color = ItemReference.GetColorByQuality(refe.Quality);
        // The icon path is res/gui/ plus the reference's Icon name plus .tex; OnTextureLoaded
        // assigns the texture and shows the head texture.
        XYSingleAssetLoader.AsyncLoad("res/gui/" + refe.Icon + ".tex", OnTextureLoaded, null, false); 

        // ConvertLevel and ConvertStar index the target's config arrays directly, so each must be
        // less than its array's length.
        ToyLevelUpConfig lvConfig = refe.LevelConfig[config.ConvertLevel];
        int param = refe.StarLevelConfig[config.ConvertStar].StarPropertyParam;
        // Each stat is the level value scaled by StarPropertyParam/10000 and truncated; for
        // example, hit 45 with param 11000 gives 49.5, shown as 49.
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
        // As on the level-up page, wind stats fill slots 7 and 8, fire fills 9 and 10, and thunder
        // fills 11 and 12.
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


        // Skills come from the toy passed in, and empty slots hide their icon.
        for (int i = 0; i < Skills.Length; ++i)
        {
            if (toy.skils[i] == null)
            {
                Skills[i].SetInfo(null, 1);
            }
            else
            {
                Skills[i].SetInfo(toy.skils[i].reference, toy.skils[i].level);
            }
        }
    }

    void OnTextureLoaded(System.Object context, UnityEngine.Object res)
    {
        HeadTexture.mainTexture = res as Texture;
        HeadTexture.gameObject.SetActive(true);
    }
    /// <summary>
    /// Only hides the window; its labels keep their values until the next setInfo.
    /// </summary>
    void OnClose()
    {
        gameObject.SetActive(false);
    }
}

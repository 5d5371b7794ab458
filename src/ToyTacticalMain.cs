/*
 * Drives the pet formation screen of five positions. Each position shows a step label and, when a
 * toy is bound to it, that toy's icon and name. A detail panel for the selected position shows the
 * cost, a spirit progress bar, and the current and next bonus. The OnActivate toggle handlers set
 * currentToyDeploy, and UpdateDeploy redraws only that deploy. MainPlayer events refresh the
 * screen: the practice and auto-add-changed events are subscribed only while the screen is
 * enabled, and the auto-add event from Awake to OnDestroy. The buttons send practice, one-key
 * practice and auto-bind requests, and the results come back through those events.
 */
using UnityEngine;
using System.Collections.Generic;

public class ToyTacticalMain : MonoBehaviour
{
    public Transform spirit_bar;
    /// <summary>
    /// Full x scale of the spirit bar, captured in Awake; UpdateDeploy multiplies it by the spirit
    /// fraction.
    /// </summary>
    public float barlength;
    public UILabel[] steps;
    public UILabel spiritRate;
    public UILabel needmoney;
    public UILabel currentdesc;
    public UILabel nextdesc;
    public GameObject spiritParent;
    public GameObject maxStepParent;
    /// <summary>
    /// Set in Awake and cleared in OnDestroy so other code can reach the live screen.
    /// </summary>
    public static ToyTacticalMain instance;

    /// <summary>
    /// Deploy whose details are shown, set only by the OnActivate handlers; UpdateDeploy ignores
    /// any other deploy.
    /// </summary>
    public ToyDeploy currentToyDeploy;

    public UITexture[] icons;
    public Collider[] colliders;
    /// <summary>
    /// Per-position labels; inside this class this field hides the component's inherited name
    /// property.
    /// </summary>
    public UILabel[] name;
    public UISprite[] bg;

    public UITexture BgTexture;

    void Awake()
    {
        XYSingleAssetLoader.AsyncLoad("res/gui/chongwuzhenfabeijing.tex", OnBgLoaded);
        // Unlike the other two events, this one stays subscribed while the screen is disabled,
        // until OnDestroy.
        MainPlayer.Instance.OnAutoAddDeployEvent += OnAutoAddDeploy;
        instance = this;
        // Read before any UpdateDeploy call rescales the bar, so it holds the full length.
        barlength = spirit_bar.localScale.x;
        // Both panels stay hidden until a deploy is selected and UpdateDeploy decides from its
        // level.
        spiritParent.gameObject.SetActive(false);
        maxStepParent.gameObject.SetActive(false);
    }

    void OnDestroy()
    {
        MainPlayer.Instance.OnAutoAddDeployEvent -= OnAutoAddDeploy;
        instance = null;
    }

    void OnBgLoaded(object context, Object res)
    {
        if (BgTexture == null)
            return;
        // Shown only while the screen is, as OnEnable and OnDisable keep it.
        BgTexture.gameObject.SetActive(gameObject.activeInHierarchy);
        BgTexture.mainTexture = res as Texture;
    }

    public void SetInfo()
    {
        gameObject.SetActive(true);
        UpdateAllToyDeploy();
    }

    void OnPracticeDeployChanged(ToyDeploy toyDeploy, int pos, int leveloffset = 0, int spiritoffset = 0)
    {
        if (toyDeploy == null)
            return;

        // The step label is redrawn only when the level changed. The detail panel is then redrawn
        // for the selected deploy with the offsets, so UpdateDeploy can show level-up and spirit
        // prompts.
        if (leveloffset != 0)
        {
            UpdataDeployLevel(toyDeploy, pos);
        }

        if (currentToyDeploy != null)
        {
            UpdateDeploy(currentToyDeploy, currentToyDeploy.pos, leveloffset, spiritoffset);
        }
    }

    void OnAutoAddDeployChanged(ToyDeploy toyDeploy, int pos)
    {
        UpdataDeployIcon(toyDeploy, pos);
    }

    void OnAutoAddDeploy()
    {
        OnAutoAddDeployClick();
    }

    void UpdateAllToyDeploy()
    {
        // Positions 0 to 4 each get their step label and icon refreshed; after that the details of
        // the selected deploy are redrawn.
        for (int i = 0; i < 5; i++)
        {
            ToyDeploy toyDeploy = MainPlayer.Instance.GetToyDeployByPos(i);
            UpdataDeployLevel(toyDeploy, i);
            UpdataDeployIcon(toyDeploy, i);
        }

        if (currentToyDeploy != null)
        {
            UpdateDeploy(currentToyDeploy, currentToyDeploy.pos);
        }
    }

    void OnActivateGold(bool isactive)
    {
        if (isactive)
        {
            // The handler casts the enum value to a position index, and only a toggle turning on
            // changes the selection; the other four handlers follow the same pattern.
            currentToyDeploy = MainPlayer.Instance.GetToyDeployByPos((int)Global.TOY_DEPLOY_TYPE.Gold);
            if (currentToyDeploy != null)
            {
                UpdateDeploy(currentToyDeploy, currentToyDeploy.pos);
            }
        }
    }

    void OnActivateWood(bool isactive)
    {
        if (isactive)
        {
            currentToyDeploy = MainPlayer.Instance.GetToyDeployByPos((int)Global.TOY_DEPLOY_TYPE.Wood);
            if (currentToyDeploy != null)
            {
                UpdateDeploy(currentToyDeploy, currentToyDeploy.pos);
            }
        }
    }

    void OnActivateWater(bool isactive)
    {
        if (isactive)
        {
            currentToyDeploy = MainPlayer.Instance.GetToyDeployByPos((int)Global.TOY_DEPLOY_TYPE.Water);
            if (currentToyDeploy != null)
            {
                UpdateDeploy(currentToyDeploy, currentToyDeploy.pos);
            }
        }
    }

    void OnActivateFire(bool isactive)
    {
        if (isactive)
        {
            currentToyDeploy = MainPlayer.Instance.GetToyDeployByPos((int)Global.TOY_DEPLOY_TYPE.Fire);
            if (currentToyDeploy != null)
            {
                UpdateDeploy(currentToyDeploy, currentToyDeploy.pos);
            }
        }
    }

    void OnActivateSoil(bool isactive)
    {
        if (isactive)
        {
            currentToyDeploy = MainPlayer.Instance.GetToyDeployByPos((int)Global.TOY_DEPLOY_TYPE.Soil);
            if (currentToyDeploy != null)
            {
                UpdateDeploy(currentToyDeploy, currentToyDeploy.pos);
            }
        }
    }

    #region 响应

    void OnEnable()
    {
        BgTexture.gameObject.SetActive(true);
        MainPlayer.Instance.OnPracticeChangedToyDeployEvent += OnPracticeDeployChanged;
        MainPlayer.Instance.OnAutoAddChangedToyDeployEvent += OnAutoAddDeployChanged;
    }

    void OnDisable()
    {
        BgTexture.gameObject.SetActive(false);
        MainPlayer.Instance.OnPracticeChangedToyDeployEvent -= OnPracticeDeployChanged;
        MainPlayer.Instance.OnAutoAddChangedToyDeployEvent -= OnAutoAddDeployChanged;
    }

    #endregion

    #region Update

    void UpdataDeployLevel(ToyDeploy toyDeploy, int pos)
    {
        // Positions outside 0 to 4 are ignored, since the label arrays are indexed by position.
        if (pos < 0 || pos >= 5)
            return;

        // A null deploy or a level of 0 or less counts as not opened: the label shows the open
        // level from row pos, column 1 of the property table, in color_9. Otherwise it shows the
        // step text with the level formatted by XYIntegerToChinese.
        if (toyDeploy == null || toyDeploy.level <= 0)
        {
            steps[pos].text = string.Format(ErrorCodes.GetText(ErrorCodes.SOULDERPLOY_OPENLEVEL),
                Global.toy_deploy_property[pos, 1].OpenLevel);
            steps[pos].color = UIManager.color_9;
            return;
        }

        steps[pos].text = string.Format(ErrorCodes.GetText(ErrorCodes.SOULDEPLOY_STEP),
            XYIntegerToChinese.General.Execute(toyDeploy.level));
        steps[pos].color = UIManager.color_E;
    }

    void UpdataDeployIcon(ToyDeploy toyDeploy, int pos)
    {
        if (pos < 0 || pos >= 5)
            return;

        // Resets the slot to its empty look first, so each early return below leaves it empty; the
        // collider is re-enabled as soon as the level is above 0, even if no toy is bound.
        colliders[pos].enabled = false;
        icons[pos].gameObject.SetActive(false);
        bg[pos].gameObject.SetActive(true);
        name[pos].text = string.Empty;

        if (toyDeploy == null || toyDeploy.level <= 0)
            return;

        colliders[pos].enabled = true;

        int amount = 0;
        Toy toy = MainPlayer.Instance.GetToyBindDeploy(toyDeploy.pos, out amount);
        if (toy == null)
            return;

        if (string.IsNullOrEmpty(toy.prop.Icon))
        {
            return;
        }
        icons[pos].gameObject.SetActive(true);
        bg[pos].gameObject.SetActive(false);
        // By default the name is stacked one character per line: "ABC" becomes "A\nB\nC" with
        // maxLineCount 3. Edition type 4 instead keeps it on one line, 300 wide.
        name[pos].maxLineCount = toy.name.Length;
        string tmpname = string.Empty;
        if (Global.edition_type == 4)
        {
            name[pos].maxLineCount = 1;
            name[pos].lineWidth = 300;
            tmpname = toy.name;
        }
        else
        {
            for (int i = 0; i < toy.name.Length; i++)
            {
                if (i < toy.name.Length - 1)
                {
                    tmpname += toy.name[i] + "\n";
                }
                else
                {
                    tmpname += toy.name[i];
                }
            }
        }
        // In this mode the label is hidden, but its text is still set below.
        if (Global.IsSoutheastAsia)
        {
            name[pos].gameObject.SetActive(false);
        }
        name[pos].text = tmpname;
        // The icon texture is passed as context so OnTextureLoaded knows which position to fill.
        XYSingleAssetLoader.AsyncLoad("res/gui/" + toy.prop.Icon + ".tex", OnTextureLoaded, icons[pos]);
    }

    void OnTextureLoaded(object context, Object res)
    {
        UITexture tex = context as UITexture;
        tex.mainTexture = res as Texture;
        tex.gameObject.SetActive(true);
    }

    void UpdateDeploy(ToyDeploy toyDeploy, int pos, int leveloffset = 0, int spiritoffset = 0)
    {
        // Only the selected deploy is drawn, and positions of 5 or more are rejected.
        if (toyDeploy == null || pos >= 5 || toyDeploy != currentToyDeploy)
            return;

        if (leveloffset > 0)
        {
            GameMessgeUI.ShowGamePromptInfo(string.Format(ErrorCodes.GetText(ErrorCodes.LEVEL_UP_OK)),
                GameMessgeUI.EnumGamePromptType.EnumGamePromptType_MilitrayOrder);
        }

        // Shows cost and current money as "cost(money)", green when affordable: a cost of 500 with
        // 800 money shows "500(800)" in green.
        needmoney.text = ErrorCodes.GetTextFormat(ErrorCodes.COMMON_MONEY_VALUE,
            string.Format("{0}({1})",toyDeploy.Prop.CostMoney,MainPlayer.Instance.Money));
        needmoney.color = (MainPlayer.Instance.Money >= toyDeploy.Prop.CostMoney) ? Color.green : Color.red;

        if (spiritoffset > 0)
        {
            GameMessgeUI.ShowGamePromptInfo(string.Format(ErrorCodes.GetText(ErrorCodes.COMMON_EXP) + "+{0}", spiritoffset),
                GameMessgeUI.EnumGamePromptType.EnumGamePromptType_MilitrayOrder);
        }

        spiritRate.text = string.Format("{0}/{1}", toyDeploy.spirit_value, toyDeploy.Prop.NextLevelSpirit);
        Vector3 vecBar = spirit_bar.localScale;
        // The cast makes this a float division: spirit 30 of 120 gives 0.25, so x becomes a
        // quarter of barlength. A zero width is replaced by 0.001, and the bar is hidden while
        // spirit is 0.
        float rate = (float)toyDeploy.spirit_value / toyDeploy.Prop.NextLevelSpirit;
        vecBar.x = barlength * rate;
        if (vecBar.x == 0)
        {
            vecBar.x = 0.001f;
        }
        spirit_bar.gameObject.SetActive(!(toyDeploy.spirit_value == 0));
        spirit_bar.localScale = vecBar;
        currentdesc.text = string.Format(ErrorCodes.GetText(ErrorCodes.SOULDERPLOY_PROP),
            GetDeployStr(toyDeploy), toyDeploy.Prop.PropAddRate);

        // At max level both panels are hidden and the next-bonus label shows the max-level text in
        // red instead.
        spiritParent.SetActive(!MainPlayer.Instance.IsToyDeployMaxLevel(toyDeploy));
        maxStepParent.SetActive(!MainPlayer.Instance.IsToyDeployMaxLevel(toyDeploy));

        if (MainPlayer.Instance.IsToyDeployMaxLevel(toyDeploy))
        {
            nextdesc.text = ErrorCodes.GetText(ErrorCodes.SOULDERPLOY_MAXLEVEL);
            nextdesc.color = Color.red;
        }
        else
        {
            nextdesc.color = UISpriteColor.Yellow;
            nextdesc.text = string.Format(ErrorCodes.GetText(ErrorCodes.SOULDERPLOY_PROP),
            GetDeployStr(toyDeploy), MainPlayer.Instance.GetNextToyDeployReference(toyDeploy).PropAddRate);
        }
    }

    #endregion

    #region Click按钮事件

    void OnPracticeDeployClick()
    {
        if (currentToyDeploy == null)
            return;

        // Money is checked before max level, so a max-level deploy the player cannot afford gets
        // the money prompt.
        if (MainPlayer.Instance.Money < currentToyDeploy.Prop.CostMoney)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_NOT_ENOUGH_MONEY,
                false, 0, 40, 1.5f);
            return;
        }

        if (MainPlayer.Instance.IsToyDeployMaxLevel(currentToyDeploy))
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.SOULDERPLOY_MAXLEVEL,
                false, 0, 40, 1.5f);
            return;
        }

        MainPlayer.Instance.SendToyPracticeDeploy(currentToyDeploy.pos);
    }

    void OnOneKeyPracticeDeployClick()
    {
        if (currentToyDeploy == null)
            return;

        if (MainPlayer.Instance.Money < currentToyDeploy.Prop.CostMoney)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_NOT_ENOUGH_MONEY,
                false, 0, 40, 1.5f);
            return;
        }

        if (MainPlayer.Instance.IsToyDeployMaxLevel(currentToyDeploy))
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.SOULDERPLOY_MAXLEVEL,
                false, 0, 40, 1.5f);
            return;
        }

        int cost;
        // MoneyToLevelAndCost reports how many levels the current money buys and what they cost.
        // Both numbers go into the confirmation text, and the request is sent only on the first
        // button, for whichever deploy is selected at that moment.
        int levelup = currentToyDeploy.MoneyToLevelAndCost(MainPlayer.Instance.Money, out cost);

        CommonMsgBoxUI.CreateCommonMsgBox((om) =>
        {
            if (om.ct_ == CommonMsgBoxUI.ClickType.First)
            {
                MainPlayer.Instance.SendToyOnePracticeDeploy(currentToyDeploy.pos);
            }
        },
            ErrorCodes.GetText(ErrorCodes.AUTO_SOULDEPLOY),
            string.Format(ErrorCodes.GetText(ErrorCodes.AUTO_SOULDEPLOY_NOTICE), cost, GetDeployStr(currentToyDeploy), levelup),
            ErrorCodes.GetText(ErrorCodes.AUTO_SOULDEPLOY),
            ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL));

    }

    public void OnAutoAddDeployClick()
    {
        List<ToyDeploy> deploys = MainPlayer.Instance.GetSubToyDeploy();
        List<Toy> toys = MainPlayer.Instance.GetSubToy();
        // The prompt is shown only while the screen is visible; when it is hidden and there are no
        // sub toys, the loop below simply does nothing.
        if (toys.Count == 0 && gameObject.activeInHierarchy)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.ONLY_MAIN_TOY, false, 0, 40, 1.5f);
            return;
        }

        // Pairs the i-th sub toy with the i-th sub deploy, up to the shorter list. With 2 toys and
        // 3 deploys only the first two deploys are considered, and a request goes out only where
        // the binding differs.
        for (int i = 0; i < toys.Count && i < deploys.Count; i++)
        {
            if (toys[i].BindDeploy != deploys[i].pos)
            {
                MainPlayer.Instance.sendAutoAddToyDeploy(deploys[i].pos,
                    toys[i].index);
            }
        }
    }
    #endregion
    #region Tool
    public string GetDeployStr(ToyDeploy toyDeploy)
    {
        if (toyDeploy == null)
            return string.Empty;
        // The text id is the gold entry's id plus the position, so the name texts follow position
        // order.
        return ErrorCodes.GetText(ErrorCodes.TOYDERPLOY_GOLD + toyDeploy.pos);
    }
    #endregion

}

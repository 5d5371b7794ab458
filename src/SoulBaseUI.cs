/*
 * Shows the player's souls in a seven-slot drag carousel, with a detail panel for the selected
 * soul. OpenSoulBaseUI activates the panel and records each slot's layout on the first open. It
 * then resets every slot and hands the existing souls to the leading slots. After that it fills in
 * the total fight value and the stats of Dragitem.Current. Drags and arrow clicks set a direction
 * flag, and the release turns all slots together. Disabling, destroying or loading a level
 * detaches every slot's child through RemoveChild.
 */
using UnityEngine;

public class SoulBaseUI : MonoBehaviour
{
    public UILabel soulfacemainsoulFight;
    public UISprite[] soulstars;
    public UILabel selectsoulname;
    public UILabel selectsoultype;
    public UILabel selectlevel;
    public UILabel selectCD;
    public UILabel selecthp;
    public UILabel selectatt;
    public UILabel selectdef;
    public UILabel selecthit;
    public UILabel selectcri;
    public UILabel selectAvo;
    public UILabel selectAvoCri;
    public UILabel selectCDLabel;
    public UILabel selectlevelLabel;

    public GameObject soulfacecolorback;

    /// <summary>
    /// Direction flags set by a drag or an arrow click and read on release in OnSoulFacemodelPress,
    /// which always clears both.
    /// </summary>
    protected bool IsOnDragLeft = false;
    protected bool IsOnDragRight = false;

    /// <summary>
    /// Slot i is Dragmodels[i]; Init, UpdateDragSoulData, OnDestroy and Clear index exactly seven
    /// entries.
    /// </summary>
    public Dragitem[] Dragmodels = new Dragitem[7];
    protected Vector3[] dragitempos = new Vector3[7];
    protected Vector3[] dragitemscale = new Vector3[7];
    public UISprite[] SoulFaceUpMark;
    public GameObject nineStarSoul;
    public UILabel level;

    /// <summary>
    /// Keeps the recorded slot layout from being overwritten by positions taken mid-turn on later
    /// opens.
    /// </summary>
    bool inited_ = false;

    /// <summary>
    /// Records each slot's starting position and scale, once, so every refresh can put the
    /// carousel back in place; it assumes Dragmodels holds seven non-null entries.
    /// </summary>
    protected virtual void Init()
    {
        if (inited_)
        {
            return;
        }
        inited_ = true;
        for (int i = 0; i < 7; i++)
        {
            dragitempos[i] = Dragmodels[i].transform.localPosition;
            dragitemscale[i] = Dragmodels[i].transform.localScale;
        }
    }

    public void OpenSoulBaseUI()
    {
        gameObject.SetActive(true);
        // Init must run before UpdateDragSoulData, which restores slots from the recorded
        // positions; it records them on the first open only, before any turn.
        Init();
        UpdateDragSoulData();
        UpdateAllSoulFaceDates();
    }

    protected virtual void UpdateAllSoulFaceDates()
    {
        UpdateMainSoulDate();
        UpdateSoulFaceDate();
    }


    //更新拖拽人物血量等数据
    protected void UpdateDragSoulData()
    {
        // Counts souls found so far, so souls are packed into the leading slots in index order.
        // Example: souls at indices 0, 2 and 5 go to slots 0, 1 and 2 via SetChild(0), SetChild(2)
        // and SetChild(5), and slots 3 to 6 get none. Because count never exceeds i, the target
        // slot has already been reset earlier in this same pass.
        int count = 0;
        for (int i = 0; i < 7; i++)
        {
            Dragmodels[i].transform.localPosition = dragitempos[i];
            Dragmodels[i].transform.localScale = dragitemscale[i];

            Soul soul = GetSoul(i);
            if (soul != null)
            {
                Dragmodels[count].SetChild(i, this);
                count ++;
            }
        }
        
        // Runs as a separate pass so every slot's child is assigned before any slot's front/back
        // state is set.
        for (int i = 0; i < 7; i++)
        {
            Dragmodels[i].SetfrontAndBack();
        }
    }

    //更新主人物总属性
    protected virtual void UpdateMainSoulDate()
    {
        float fight = QueryPlayer.GetInstance().GetTotalSoulFightValue();
        // A zero total leaves the label empty instead of showing "0"; other values are truncated,
        // e.g. 1234.9 shows "1234".
        soulfacemainsoulFight.text = fight != 0 ? ((int)fight).ToString() : string.Empty;
    }

    //更新单个人物属性
    public virtual void UpdateSoulFaceDate()
    {
        // With no selection or an empty selected slot, every label keeps its previous text.
        if (Dragitem.Current == null || Dragitem.Current.GetSoul() == null)
        {
            return;
        }

        SoulPropertyConfig tmpconfig = Dragitem.Current.GetSoul().property;

        // The first Star sprites are lit and the rest grayed; e.g. Star 3 with five sprites lights
        // indices 0 to 2.
        for (int i = 0; i < soulstars.Length; i++)
            soulstars[i].color = i < Dragitem.Current.GetSoul().Prop.Star ? UIManager.color_1 : (Color32)Color.gray;

        // 九星人物
        if (Dragitem.Current.GetSoul().Prop.Star == 9)
        {
            nineStarSoul.SetActive(true);
            level.text = Dragitem.Current.GetSoul().GetPracticeLevel().ToString();
        }
        else
        {
            nineStarSoul.SetActive(false);
        }
        selectsoulname.text = Dragitem.Current.GetSoul().Prop.Name;
        selectsoulname.color = ItemReference.GetColorByQuality(Dragitem.Current.GetSoul().Prop.Quality);
        selectsoulname.effectColor = selectsoulname.color;
        // Decided by reference equality with GetMainSoul, so subclasses that override GetMainSoul
        // change which soul counts as main.
        selectsoultype.text = (Dragitem.Current.GetSoul() == GetMainSoul()) ? ErrorCodes.GetText(ErrorCodes.SOUL_MAIN_SOUL) : ErrorCodes.GetText(ErrorCodes.SOUL_VICE_SOUL);

        // Shows turn_time from the soul's property config followed by the localized seconds
        // suffix.
        selectCD.text = string.Format("{0}" + ErrorCodes.GetText(ErrorCodes.COMMON_SECOND), tmpconfig.turn_time);
        // 东南亚等级相关
        if (Global.IsSoutheastAsia)
        {
            // Shows the bare level number, while the other branch appends the localized level
            // suffix.
            selectlevel.text = string.Format("{0}", Dragitem.Current.GetSoul().Level);
        }
        else
        {
            selectlevel.text = string.Format("{0}" + ErrorCodes.GetText(ErrorCodes.COMMON_LEVEL), Dragitem.Current.GetSoul().Level);
        }
        selecthp.text = ErrorCodes.GetTextFormat(ErrorCodes.COMMON_PROPERTY_HP_LABEL, tmpconfig.max_hp);
        selectatt.text = ErrorCodes.GetTextFormat(ErrorCodes.COMMON_PROPERTY_ATT_LABEL, tmpconfig.normal_atk);
        selectdef.text = ErrorCodes.GetTextFormat(ErrorCodes.COMMON_PROPERTY_DEF_LABEL, tmpconfig.normal_def);
        selecthit.text = ErrorCodes.GetTextFormat(ErrorCodes.COMMON_PROPERTY_HIT_LABEL, tmpconfig.hit_value);
        selectAvo.text = ErrorCodes.GetTextFormat(ErrorCodes.COMMON_PROPERTY_AVIOD_LABEL, tmpconfig.dodge_value);
        selectcri.text = ErrorCodes.GetTextFormat(ErrorCodes.COMMON_PROPERTY_CRI_LABEL, tmpconfig.crit_value);
        selectAvoCri.text = ErrorCodes.GetTextFormat(ErrorCodes.COMMON_PROPERTY_AVIODCRI_LABEL, tmpconfig.critavoid_value);

        this.selectCDLabel.text = ErrorCodes.GetText(ErrorCodes.SOUL_CHANGE_TIME_LABEL);
        this.selectlevelLabel.text = ErrorCodes.GetText(ErrorCodes.SOUL_LEVEL_LABEL);

        // Step marks are lit up to and including the soul's Step.
        UpdateSoulStep(SoulFaceUpMark, Dragitem.Current.GetSoul().Step);
    }

    /// <summary>
    /// Marks 0 through step inclusive get the lit sprite. Example: step 2 with five marks lights 0,
    /// 1 and 2; a negative step lights none. A null array or null entries are skipped.
    /// </summary>
    protected void UpdateSoulStep(UISprite[] stepUI, int step)
    {
        if (stepUI != null)
        {
            for (int i = 0; i < stepUI.Length; i++)
            {
                if (stepUI[i] == null)
                    continue;
                // 英雄升级ui效果
                stepUI[i].spriteName = ((i <= step) ? "zhanhundengjie(2)" : "zhanhundengjie");
            }
        }
    }

    /// <summary>
    /// Reads QueryPlayer directly, not the overridable GetSoul, so overriding GetSoul alone does
    /// not change this count.
    /// </summary>
    public virtual int GetSoulCount()
    {
        int count = 0;
        for (int i = 0; i < 7; i++)
        {
            // get player soul
            Soul soul = QueryPlayer.GetInstance().GetSoul(i);
            if (soul != null)
            {
                ++count;
            }
        }
        return count;
    }

    protected void OnDragSoulFacemodel(Vector2 delta)
    {
        // With one soul or none, drags are ignored and no direction is recorded.
        if (GetSoulCount() <= 1)
        {
            return;
        }

        // A delta.x of zero counts as a right drag.
        if (delta.x < 0)
        {
            IsOnDragLeft = true;
            IsOnDragRight = false;
        }
        else
        {
            IsOnDragLeft = false;
            IsOnDragRight = true;
        }
    }

    /// <summary>
    /// Sets the direction and applies it at once as if the press had just been released.
    /// </summary>
    protected void OnLeftClick()
    {
        IsOnDragLeft = true;
        IsOnDragRight = false;
        OnSoulFacemodelPress(false);
    }

    protected void OnRightClick()
    {
        IsOnDragLeft = false;
        IsOnDragRight = true;
        OnSoulFacemodelPress(false);
    }

    protected void OnSoulFacemodelPress(bool down)
    {
        // Only the release acts; press-down is ignored.
        if (down)
        {
            return;
        }

        if (IsOnDragLeft || IsOnDragRight)
        {
            // Turns only when every slot has finished its previous move. Otherwise the input is
            // dropped, since the flags are still cleared below.
            bool finshed = true;
            for (int i = 0; i < Dragmodels.Length; i++)
            {
                if (!Dragmodels[i].isFinished)
                {
                    finshed = false;
                    break;
                }
            }

            // Every slot moves in the same direction, so the carousel shifts as one.
            if (finshed)
                for (int i = 0; i < Dragmodels.Length; i++)
                    Dragmodels[i].move(IsOnDragLeft);
        }

        // Clearing prevents a later release without a new drag or click from turning again.
        IsOnDragRight = false;
        IsOnDragLeft = false;
    }

    public virtual Soul GetSoul(int i)
    {
        return QueryPlayer.GetInstance().GetSoul(i);
    }

    protected virtual Soul GetMainSoul()
    {
        return QueryPlayer.GetInstance().MainSoul;
    }

    /// <summary>
    /// Detaches children directly rather than through the virtual Clear, so overrides of Clear do
    /// not run on destroy.
    /// </summary>
    void OnDestroy()
    {
        for (int i = 0; i < 7; i++)
        {
            Dragmodels[i].RemoveChild();
        }
    }

    void OnLevelWasLoaded()
    {
        Clear();
    }

    void OnDisable()
    {
        Clear();
    }

    public virtual void Close()
    {
        // Deactivating triggers OnDisable, which runs Clear.
        gameObject.SetActive(false);
    }

    public virtual void Clear()
    {
        for (int i = 0; i < 7; i++)
        {
            Dragmodels[i].RemoveChild();
        }
    }
}

/*
 * Drives a matchmaking panel for activity 5. On enable it fills the player's own card, loads the
 * background and head textures asynchronously, and shows placeholder text for the opponent.
 * Starting a search disables the search button, asks MainPlayer to begin a match and sets three
 * opponent heads scrolling in a chained tween loop. ActivityData.OnMatchResult calls setMatchInfo,
 * which either fills the opponent card and lets the loop land on the matched head, or restores the
 * idle state. The static Instance is set in Awake and cleared in OnDestroy, and the load callbacks
 * check it before touching any widget.
 */
using UnityEngine;
using System;

public class Battlefield : MonoBehaviour,IUIEntry 
{
    public UILabel freeCountLabel;
    public UITexture selfHead;
    public UILabel selfName;
    public UILabel selfLevel;
    public UILabel selfFightValue;
    public UILabel selfWinning;

    public UITexture backgroundTex;
    public UITexture emptyHead;

    public UILabel targetName;
    public UILabel targetLevel;
    public UILabel targetFightValue;
    public UILabel targetWinning;

    public GameObject slotObject;

    public UITexture targetHeadOne;
    public UITexture targetHeadTwo;
    public UITexture targetHeadThree;
    public UITexture targetHeadFour;

    public GameObject ButtonSearch;

    /// <summary>
    /// Duration of each head tween step that cycleAnimation starts.
    /// </summary>
    private const float ANIMATIONSPEED = 0.5f;

    private static Battlefield instance_ = null;
    private ActivityReference Ref = null;
    /// <summary>
    /// Entries already used for activity 5, read once in OnEnable; startAnimation compares it with
    /// Ref.FreeEnterCount.
    /// </summary>
    private int enterCount = 0;

    /// <summary>
    /// True while the opponent heads keep cycling; cycleAnimation subscribes itself to the next
    /// tween's finish only while this holds.
    /// </summary>
    private bool isScrolling = false;
    /// <summary>
    /// Head the loop should stop on once scrolling ends: 0 to 2 pick a head, and -1 makes
    /// cycleAnimation return without a final tween.
    /// </summary>
    private int scrollOccupation = 0;

    public static Battlefield Instance
    {
        get { return Battlefield.instance_; }
    }

    public int GetDefineID()
    {
        return 0;
    }

    public static void Initialize()
    {
        // Opener 5 starts a match request directly; it returns null, so it creates no window
        // itself.
        ActivityUIOpener.RegOpener(5, OpenBattleField);
    }
    static GameObject OpenBattleField()
    {
        MainPlayer.Instance.StartBattleFieldMatch();
        return null;
    }

    void Awake()
    {
        instance_ = this;

        // Stays subscribed for the component's lifetime and is removed in OnDestroy, so a
        // destroyed panel gets no callback.
        ActivityData.OnMatchResult += setMatchInfo;
    }

    void OnBgLoaded(object context, UnityEngine.Object res)
    {
        // Assets load asynchronously, so the panel may be destroyed before this runs; instance_ is
        // then null and the widgets are left alone.
        if (Battlefield.Instance == null)
            return;
        backgroundTex.mainTexture = res as Texture;
        backgroundTex.gameObject.SetActive(true);

    }

    void OnLoadHeadJianying(object context, UnityEngine.Object res)
    {
        if (Battlefield.Instance == null)
            return;
        emptyHead.mainTexture = res as Texture;
        emptyHead.gameObject.SetActive(true);
    }
    void OnLoadHeadHaojie(object context, UnityEngine.Object res)
    {
        if (Battlefield.Instance == null)
            return;
        targetHeadOne.mainTexture = res as Texture;  
        targetHeadOne.gameObject.SetActive(true);
        // Each of the four head callbacks also fills the player's own head when Occupation matches
        // its index, 0 here through 3 in OnLoadHeadWuji.
        if (MainPlayer.Instance.Occupation == 0)
        {
            selfHead.mainTexture = res as Texture;
            selfHead.gameObject.SetActive(true);
        }
    }
    void OnLoadHeadYueling(object context, UnityEngine.Object res)
    {
        if (Battlefield.Instance == null)
            return;
        targetHeadTwo.mainTexture = res as Texture;
        targetHeadTwo.gameObject.SetActive(true);
        if (MainPlayer.Instance.Occupation == 1)
        {
            selfHead.mainTexture = res as Texture;
            selfHead.gameObject.SetActive(true);
        }
    }
    void OnLoadHeadTianji(object context, UnityEngine.Object res)
    {
        if (Battlefield.Instance == null)
            return;
        targetHeadThree.mainTexture = res as Texture;     
        targetHeadThree.gameObject.SetActive(true);
        if (MainPlayer.Instance.Occupation == 2)
        {
            selfHead.mainTexture = res as Texture;
            selfHead.gameObject.SetActive(true);
        }
    }
    void OnLoadHeadWuji(object context, UnityEngine.Object res)
    {
        if (Battlefield.Instance == null)
            return;
        targetHeadFour.mainTexture = res as Texture;
        targetHeadFour.gameObject.SetActive(true);
        if(MainPlayer.Instance.Occupation == 3)
        {
            selfHead.mainTexture = res as Texture;
            selfHead.gameObject.SetActive(true);
        }
    }

    void OnDestroy()
    {
        instance_ = null;

        ActivityData.OnMatchResult -= setMatchInfo;
    }

	void OnEnable () 
    {
        Ref = Global.activity_mgr.GetReference(5);
        enterCount = MainPlayer.Instance.GetActEnterCount(5); 
         // Hidden until OnBgLoaded assigns the texture, so nothing shows while loading.
         backgroundTex.gameObject.SetActive(false);
         XYSingleAssetLoader.AsyncLoad("res/gui/bg_shachangdianjiang.tex", OnBgLoaded);

        // All heads start hidden; each load callback shows its own head, and selfHead is shown by
        // whichever callback matches the player's Occupation.
        selfHead.gameObject.SetActive(false);
        emptyHead.gameObject.SetActive(false);
        targetHeadOne.gameObject.SetActive(false);
        targetHeadTwo.gameObject.SetActive(false);
        targetHeadThree.gameObject.SetActive(false);
        targetHeadFour.gameObject.SetActive(false);
        XYSingleAssetLoader.AsyncLoad("res/gui/shachangdianjiang_jianying.tex", OnLoadHeadJianying);
        XYSingleAssetLoader.AsyncLoad("res/gui/shachangdianjiang_haojie.tex", OnLoadHeadHaojie);
        XYSingleAssetLoader.AsyncLoad("res/gui/shachangdianjiang_yueling.tex", OnLoadHeadYueling);
        XYSingleAssetLoader.AsyncLoad("res/gui/shachangdianjiang_tianji.tex", OnLoadHeadTianji);
        XYSingleAssetLoader.AsyncLoad("res/gui/shachangdianjiang_wuji.tex", OnLoadHeadWuji);

        selfName.text = MainPlayer.Instance.Name;
        selfLevel.text = string.Format("lv{0}",MainPlayer.Instance.Level);
        selfFightValue.text = string.Format(ErrorCodes.GetText(ErrorCodes.ACTIVE_FIGHT_VALUE) + ":{0}", MainPlayer.Instance.FightValue);
		
        // Win rate uses integer division: 7 wins out of 9 matches gives 700 / 9 = 77. With no
        // matches recorded the rate stays 0 rather than dividing by zero.
        int totalCount = ActivityData.Instance.mBattleFieldData.BattleFieldWinCount 
                        + ActivityData.Instance.mBattleFieldData.BattleFieldFailCount 
                        + ActivityData.Instance.mBattleFieldData.BattleFieldDrawCount;
        int percent = 0;
        if(totalCount != 0)
        {
            percent = ActivityData.Instance.mBattleFieldData.BattleFieldWinCount * 100/totalCount;
        }
        selfWinning.text = string.Format(ErrorCodes.GetText(ErrorCodes.BATTLEFIELD_PROGRESS), totalCount, ActivityData.Instance.mBattleFieldData.BattleFieldWinCount, percent);

        targetName.text = "???";
        targetLevel.text = "??";
        targetFightValue.text = string.Format(ErrorCodes.GetText(ErrorCodes.ACTIVE_FIGHT_VALUE) + ":??");
        targetWinning.text = ErrorCodes.GetText(ErrorCodes.BATTLEFIELD_V_F_TEXT);
        
        slotObject.SetActive(false);

        // Shows the remaining free entries over the total; for example, FreeEnterCount 5 and
        // enterCount 2 shows 3 of 5.
        freeCountLabel.text = string.Format(ErrorCodes.GetText(ErrorCodes.DUNGEON_FREE_JOIN_TIME), (Ref.FreeEnterCount - enterCount), Ref.FreeEnterCount);

        // Turns the search button back on in case the panel was closed while a search had it
        // disabled.
        UIButtonMessage messageButton = ButtonSearch.GetComponent<UIButtonMessage>();
        if (messageButton)
            messageButton.enabled = true;
        UIButtonScale buttonScale = ButtonSearch.GetComponent<UIButtonScale>();
        if (buttonScale)
            buttonScale.enabled = true;
        UIImageButton buttonImg = ButtonSearch.GetComponent<UIImageButton>();
        if (buttonImg)
            buttonImg.isEnabled = true;

        isScrolling = false;
	}
    void startAnimation()
    {
        // No search starts once the used entries reach the free count; the player only gets a
        // prompt.
        if(Ref.FreeEnterCount <= enterCount)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.OFFLINE_ARENA_NO_COUNT, false);
            return;
        }
        emptyHead.gameObject.SetActive(false);
        slotObject.SetActive(true);
        isScrolling = true;
        // The first step is started by hand with a null tweener, and later steps are chained
        // through onFinished.
        cycleAnimation(null);

        // Disabling the button blocks a second request while one is pending. OnClose reads the
        // image button's state to decide whether to cancel.
        UIButtonMessage messageButton = ButtonSearch.GetComponent<UIButtonMessage>();
        if(messageButton)
            messageButton.enabled = false;
        UIButtonScale buttonScale = ButtonSearch.GetComponent<UIButtonScale>();
        if(buttonScale)
            buttonScale.enabled = false;
        UIImageButton buttonImg = ButtonSearch.GetComponent<UIImageButton>();
        if(buttonImg)
            buttonImg.isEnabled = false;

        MainPlayer.Instance.StartBattleFieldMatch();
    }

    /// <summary>
    /// Stopping only clears the flag and records the target. The tween already running finishes,
    /// and its onFinished call performs the last alignment step.
    /// </summary>
    void stopAnimation(int occupation)
    {
        isScrolling = false;
        scrollOccupation = occupation;
    }

    /// <summary>
    /// One scroll step. Heads that fell below y 100 wrap to 456 + 3*46 = 594, then all three move
    /// down by the same amount. While scrolling, that amount is head one's local Y scale and the
    /// step chains itself. When stopped, it is the chosen head's y minus 100: a head at y 250 gives
    /// 150, so that head lands at 100 and no further step is queued.
    /// </summary>
    public void cycleAnimation(UITweener tween)
    {
        Vector3 pos = targetHeadOne.transform.localPosition;
 
        if(pos.y < 100)
        {
            pos.y = 456 + 3*46;
            targetHeadOne.transform.localPosition = pos;
        }
        pos = targetHeadTwo.transform.localPosition;
        if(pos.y < 100)
        {
            pos.y = 456 + 3*46;
            targetHeadTwo.transform.localPosition = pos;
        }
        pos = targetHeadThree.transform.localPosition;
        if(pos.y < 100)
        {
            pos.y = 456 + 3*46;
            targetHeadThree.transform.localPosition = pos;
        }

        float deta = targetHeadOne.transform.localScale.y;
        if(!isScrolling)
        {
            if(scrollOccupation == -1)
                return;

            if(scrollOccupation == 0)
                pos = targetHeadOne.transform.localPosition;
            else if(scrollOccupation == 1)
                pos = targetHeadTwo.transform.localPosition;
            else if(scrollOccupation == 2)
                pos = targetHeadThree.transform.localPosition;

            // A zero offset means the chosen head already sits at 100, so no tween is started.
            deta = pos.y - 100;
            if(deta == 0)
                return;
        }
        pos = targetHeadOne.transform.localPosition;
        pos.y -= deta;
        TweenPosition tp = TweenPosition.Begin(targetHeadOne.gameObject, ANIMATIONSPEED, pos);

        pos = targetHeadTwo.transform.localPosition;
        pos.y -= deta;
        TweenPosition.Begin(targetHeadTwo.gameObject, ANIMATIONSPEED, pos);

        pos = targetHeadThree.transform.localPosition;
        pos.y -= deta;
        TweenPosition.Begin(targetHeadThree.gameObject, ANIMATIONSPEED, pos);

        // Only head one's tween carries the callback, so the next step starts when that tween
        // finishes.
        if(isScrolling)
            tp.onFinished += cycleAnimation;
    }

    /// <summary>
    /// On success the opponent card is filled from ActivityData's match data, the scroll is told to
    /// stop on the opponent's Occupation head, and the search button stays disabled. On failure the
    /// loop is stopped with -1 so no final tween runs, the placeholder card and empty head come
    /// back, and the search button is enabled again.
    /// </summary>
    public void setMatchInfo(bool isSucess)
    {
        if(isSucess)
        {
           BattleFieldMatchData data = ActivityData.Instance.mBattleFieldMatchData;
           targetName.text = data.Name;
           targetLevel.text = string.Format("lv{0}",data.Level);
           targetFightValue.text = string.Format(ErrorCodes.GetText(ErrorCodes.ACTIVE_FIGHT_VALUE) + ":{0}", data.FightValue);
           int percent = 0;
           if (data.TotalCount != 0)
           {
               // Same integer win rate as the player's own card, and 0 when TotalCount is 0.
               percent = data.WinCount * 100 / data.TotalCount;
           }
           targetWinning.text = string.Format(ErrorCodes.GetText(ErrorCodes.BATTLEFIELD_PROGRESS), data.TotalCount, data.WinCount, percent);
        
           stopAnimation(data.Occupation); 
        }
        else
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.BATTLEFIELD_MATCH_FAILED, false);
            stopAnimation(-1);
            slotObject.SetActive(false);
            emptyHead.gameObject.SetActive(true);
            targetName.text = "???";
            targetLevel.text = "??";
            targetFightValue.text = string.Format(ErrorCodes.GetText(ErrorCodes.ACTIVE_FIGHT_VALUE) + ":??");
            targetWinning.text = ErrorCodes.GetText(ErrorCodes.BATTLEFIELD_V_F_TEXT);

            UIButtonMessage messageButton = ButtonSearch.GetComponent<UIButtonMessage>();
            if (messageButton)
                messageButton.enabled = true;
            UIButtonScale buttonScale = ButtonSearch.GetComponent<UIButtonScale>();
            if (buttonScale)
                buttonScale.enabled = true;
            UIImageButton buttonImg = ButtonSearch.GetComponent<UIImageButton>();
            if (buttonImg)
                buttonImg.isEnabled = true;
        }
    }

    /// <summary>
    /// The image button is disabled from startAnimation until a failed match result, so closing
    /// while it is disabled cancels the match request.
    /// </summary>
    public void OnClose()
    {
        this.gameObject.SetActive(false);
        this.stopAnimation(0);
        UIImageButton buttonImg = ButtonSearch.GetComponent<UIImageButton>();
        if(buttonImg && !buttonImg.isEnabled)
            MainPlayer.Instance.CancelBattleFieldMatch();
    }
}

/*
 * Drives the soul-switch button on the main HUD and a vertical bar whose y scale shows the
 * remaining soul time, then the cooldown refill. Awake registers the singleton, subscribes to
 * player soul events and decides visibility. Each frame, Update shrinks the bar while in soul mode
 * and grows it while the cooldown runs. Once the switch is ready, it shows the two effects. After
 * a level load, a delayed coroutine may start the switch tutorial.
 */
using UnityEngine;
using System.Collections;

public class SoulControlUI : MonoBehaviour
{
    public Transform soultimeSprite;

    /// <summary>
    /// length is the bar's full y scale; total_turn_time and turn_time are the soul-mode duration
    /// and the time left, in seconds.
    /// </summary>
    private float length = 0.0f;
    private float total_turn_time = 0.0f;
    private float turn_time = 0.0f;

    public GameObject effect;

    public GameObject effect1;

    public Camera camera_;

    static SoulControlUI instance_ = null;
    public static SoulControlUI Instance
    {
        get
        {
            return instance_;
        }
    }

    void Awake()
    {
        instance_ = this;

        MainPlayer.Instance.OnEnterSoul += OnEnterSoul;
        MainPlayer.OnSoulChanged += OnSoulPropertyChange;

        // Captures the full height before Update ever rescales the bar.
        length = soultimeSprite.localScale.y;
        Vector3 v = soultimeSprite.localScale;
        v.y = length;
        soultimeSprite.localScale = v;
        OnDetailUIAfterLoadLevel();
    }

    void OnDestroy()
    {
        // MainPlayer.OnSoulChanged is static, so without this it would keep calling back into the
        // destroyed component.
        MainPlayer.OnSoulChanged -= OnSoulPropertyChange;
        MainPlayer.Instance.OnEnterSoul -= OnEnterSoul;
    }

    void OnLevelWasLoaded()
    {
        StartCoroutine(DoNoviceGuide());
    }

    IEnumerator DoNoviceGuide()
    {
        // Waits 0.3 s after the load before checking the conditions.
        yield return new WaitForSeconds(0.3f);

        // The tutorial starts only when all of these hold: the feature is open, a main soul
        // exists, the player is not in soul mode, the cooldown is zero, the player is not in a
        // city, no other guide is running, and this guide has not been flagged as done.
        if (FuncOpenDefine.IsOpen((int)FuncOpenSettings.Invoker.SOUL)
            && MainPlayer.Instance.MainSoul != null
            && !MainPlayer.Instance.IsSoulMode()
            && MainPlayer.Instance.CDGetSoul().remain == 0
            && !World.IsCity()
            && !NoviceGuideUI.IsDoNoviceGuideOrFuncOpen()
            && !MainPlayer.Instance.IsGuideFlagSet((int)NoveGuideActionIndex.NOVICE_GUIDE_SOULCONTROL_SWITCH))
        {
            NoviceGuideUI.SetNoviceAction((int)NoveGuideActionIndex.NOVICE_GUIDE_SOULCONTROL_SWITCH);
            NoviceGuideUI.SetGuideUI_static(MianFaceUI.instance_.camera_, this.gameObject, "OnClick", this.gameObject, NoviceGuideUI.ArrowDir.RIGHT, false, ErrorCodes.GetText(ErrorCodes.ClickPlaySoulStr), true, null);
        }
    }

    void OnDetailUIAfterLoadLevel()
    {
        // Visible only with a main soul and the feature open; Awake and every soul change
        // re-evaluate this.
        gameObject.SetActive(MainPlayer.Instance.MainSoul != null && FuncOpenDefine.IsOpen((int)FuncOpenSettings.Invoker.SOUL));

        // activeInHierarchy is also false when a parent is inactive, so the timer is not reset
        // then.
        if (gameObject.activeInHierarchy)
        {
            OnEnterSoul(true);
        }
    }

    void OnSoulPropertyChange(int oldIndex, int newIndex)
    {
        OnDetailUIAfterLoadLevel();
    }

    void OnEnterSoul(bool insoul)
    {
        if (insoul)
        {
            // Loads the main soul's turn_time, which Update counts down against Time.deltaTime.
            total_turn_time = MainPlayer.Instance.MainSoul.Prop.turn_time;
            turn_time = total_turn_time;
        }
    }

    //交换人物
    public void HandleTurnSoul()
    {
        if (gameObject.activeInHierarchy)
        {
            OnClick();
        }
    }
    //交换人物
    void OnClick()
    {
        // Pressing the button during the switch tutorial ends it.
        if (NoviceGuideUI.IsDoNoviceGuideAction((int)NoveGuideActionIndex.NOVICE_GUIDE_SOULCONTROL_SWITCH))
        {
            NoviceGuideUI.SetNoviceAction(NoviceGuideUI.Novice_Action_None);
        }

        // The switch is refused while already in soul mode or while the cooldown is running, and a
        // prompt naming the main soul is shown.
        if (MainPlayer.Instance.IsSoulMode() || MainPlayer.Instance.CDGetSoul().remain > 0)
        {
            GameMessgeUI.ShowPrompt(string.Format(ErrorCodes.GetText(ErrorCodes.CHANGE_SOUL_CD), MainPlayer.Instance.MainSoul.Prop.Name));
            return;
        }

        MainPlayer.Instance.SendTurnSoul();
        // The local countdown restarts as soon as the request is sent.
        total_turn_time = MainPlayer.Instance.MainSoul.Prop.turn_time;
        turn_time = total_turn_time;
    }

    void Update()
    {
        if (MainPlayer.Instance.IsSoulMode())
        {
            effect.SetActive(false);
            effect1.SetActive(false);
            turn_time -= Time.deltaTime;
            Vector3 v = soultimeSprite.localScale;
            v.y = length * (turn_time / total_turn_time);
            v.y = v.y <= 0 ? 0.01f : v.y;
            soultimeSprite.localScale = v;
        }
        else
        {
            if (MainPlayer.Instance.CDGetSoul().remain > 0)
            {
                effect.SetActive(false);
                effect1.SetActive(false);
                SoulReference prop = MainPlayer.Instance.MainSoul.Prop;
                Vector3 v = soultimeSprite.localScale;
                // The cooldown span is CD minus the soul time scaled by 1000, so CD and remain
                // share that unit. Example: CD 60000, total_turn_time 10 and remain 25000 give y =
                // length * (1 - 25000/50000) = 0.5 * length.
                v.y = length * (1.0f - MainPlayer.Instance.CDGetSoul().remain / (prop.CD - total_turn_time * 1000f));
                v.y = v.y <= 0 ? 0.01f : v.y;
                soultimeSprite.localScale = v;
            }
            else
            {
                // The effects appear only when the switch is ready: out of soul mode with no
                // cooldown left.
                effect.SetActive(true);
                effect1.SetActive(true);
            }
        }
    }
}

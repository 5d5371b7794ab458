/*
 * Drives a multi-tab toy window. It tracks the displayed toy's page index and its Toy record,
 * switches which sub-view is active, and spawns effect prefabs when the player's toy data changes.
 * A static instance, set in Awake, lets the static openers reach the live window once hero ext
 * data is fetched and the function-open check passes. Toy-changed events stay subscribed for the
 * component's lifetime, while appearance, new-skill and bag events are subscribed only while it is
 * enabled. On a toy change the page is recomputed from the current toy's serial and only the first
 * active sub-view is refreshed.
 */
using System;
using UnityEngine;
using Global_Define;
using ZalriLin;

public class ToyUI : MonoBehaviour
{

    /// <summary>
    /// Tab checkboxes indexed by view; the handlers here set only entries 0, 1 and 3.
    /// </summary>
    public UICheckbox[] CheckBoxes = new UICheckbox[6];
    public ToyInfoView infoView;
    public ToyLevelUpView levelupView;
    public ToySkillView skillView;
    public ToyAdmixView admixView;
    public ToyPreView preview;
    public ToyCardWindow cardWindow;
    public ToyTacticalMain tacticalMain;

    #region 静态实例
    /// <summary>
    /// Set in Awake and cleared in OnDestroy; the static openers call through it after Open returns
    /// true.
    /// </summary>
    public static ToyUI Instance_;
    #endregion

    #region 数据属性
    /// <summary>
    /// Display index of CurrentToy, kept in step by setPage and OnToyChanged.
    /// </summary>
    public int CurretnPage;
    public Toy CurrentToy;
    #endregion

    #region 显示属性
    /// <summary>
    /// Spawned effects are parented here with zero local position and rotation and unit scale.
    /// </summary>
    public Transform EffentParent;
    /// <summary>
    /// One instance of each effect is kept; a newly loaded one destroys and replaces the previous
    /// one.
    /// </summary>
    private GameObject LevelUpEffect;
    private GameObject NewSkillEffect;
    #endregion

    #region 系统方法
    void Awake()
    {
        Instance_ = this;
        // Selects slot 0 so that CurrentToy is set before any ToyChanged callback reads its
        // serial.
        setPage(0);
        // Paired with the removal in OnDestroy, so toy changes are handled even while the window
        // is disabled.
        MainPlayer.Instance.ToyChanged += OnToyChanged;
    }

    void OnDestroy()
    {
        MainPlayer.Instance.ToyChanged -= OnToyChanged;
        Instance_ = null;
    }

    void OnEnable()
    {
        MainPlayer.Instance.ToyAppridChangedEvent += OnToyAppridChanged;
        MainPlayer.Instance.ToyGetNewSkillEvent += OnToyGetNewSkill;
        MainPlayer.BagItemChanged += OnBagChange;
    }

    void OnDisable()
    {
        MainPlayer.Instance.ToyAppridChangedEvent -= OnToyAppridChanged;
        MainPlayer.Instance.ToyGetNewSkillEvent -= OnToyGetNewSkill;
        MainPlayer.BagItemChanged -= OnBagChange;
    }
    #endregion

    #region 系统回调函数
    private void OnBagChange(int index, ClientItem item)
    {
        // Bag changes matter only to the preview tab.
        if (!preview.gameObject.activeInHierarchy)
        {
            return;
        }
        preview.setInfo();
    }

    private void OnToyAppridChanged()
    {
        // Loads asynchronously; the result arrives in LevelUpEffectLoad.
        XYSingleAssetLoader.AsyncLoad("res/effect/go_ui_eff_106.go", LevelUpEffectLoad);
    }

    private void OnToyGetNewSkill()
    {
		// Only the VIET and THAI editions play the new-skill effect; every other edition shows a
		// text prompt instead.
		if (Global.edition_type == EDITION_TYPE.VIET || Global.edition_type == EDITION_TYPE.THAI)
		{
			XYSingleAssetLoader.AsyncLoad("res/effect/go_ui_eff_105.go", NewSkillEffectLoad);
		}
		else
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.TOY_GET_NEW_SKILL_PROMPT));
		}
    }

    private void LevelUpEffectLoad(object context, UnityEngine.Object res)
    {
        // Unity's overloaded equality makes null == this true once the component is destroyed, so
        // a load finishing after the window closes does nothing.
        if (null == this || null == res)
        {
            return;
        }
        if (null != LevelUpEffect)
        {
            Destroy(LevelUpEffect);
            LevelUpEffect = null;
        }
        LevelUpEffect = res as GameObject;
        XYClientCommon.ChangeLayer(LevelUpEffect, 11);
        LevelUpEffect.transform.parent = EffentParent;
        LevelUpEffect.transform.localPosition = Vector3.zero;
        LevelUpEffect.transform.localEulerAngles = Vector3.zero;
        LevelUpEffect.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Mirrors LevelUpEffectLoad, but keeps its instance in NewSkillEffect.
    /// </summary>
    private void NewSkillEffectLoad(object context, UnityEngine.Object res)
    {
        if (null == this || null == res)
        {
            return;
        }
        if (null != NewSkillEffect)
        {
            Destroy(NewSkillEffect);
            NewSkillEffect = null;
        }
        NewSkillEffect = res as GameObject;
        XYClientCommon.ChangeLayer(NewSkillEffect, 11);
        NewSkillEffect.transform.parent = EffentParent;
        NewSkillEffect.transform.localPosition = Vector3.zero;
        NewSkillEffect.transform.localEulerAngles = Vector3.zero;
        NewSkillEffect.transform.localScale = Vector3.one;
    }

    private void OnToyChanged()
    {
        // The toy may have moved in the display order; if it now sits in slot 2, CurretnPage
        // becomes 2 while CurrentToy stays the same object.
        CurretnPage = MainPlayer.Instance.GetDisplayIndex(CurrentToy.sn);
        // -1 means the toy is no longer displayed, so the window falls back to slot 0 and its toy.
        if (CurretnPage == -1)
        {
            setPage(0);
        }
        // Checked outside the else-if chain, so it refreshes alongside whichever tab is active.
        if (cardWindow.gameObject.activeInHierarchy)
        {
            cardWindow.refrishView();
        }
        // Only the first active view in this chain is refreshed; the admix tab is reset rather
        // than refilled.
        if (infoView.gameObject.activeInHierarchy)
        {
            infoView.setInfo(CurretnPage);
        }
        else if (levelupView.gameObject.activeInHierarchy)
        {
            levelupView.setInfo(CurretnPage);
        }
        else if (skillView.gameObject.activeInHierarchy)
        {
            skillView.setInfo(CurretnPage);
        }
        else if (admixView.gameObject.activeInHierarchy)
        {
            admixView.OnHandleReset();
        }
        else if (preview.gameObject.activeInHierarchy)
        {
            preview.setInfo();
        }
    }
    #endregion

    #region 对外提供的操作方法
    public void setPage(int index)
    {
        CurretnPage = index;
        // Both index and toy come from MainPlayer's display list for that index.
        CurrentToy = MainPlayer.Instance.GetDisplayToy(index);
    }

    public void openFeedWindow()
    {
        // Looks the toy up again by CurretnPage rather than using CurrentToy.
        cardWindow.setInfo(MainPlayer.Instance.GetDisplayToy(CurretnPage));
    }

    public void closeFeedWindow()
    {
        cardWindow.gameObject.SetActive(false);
    }

    public void openSkillLevelUpWindow(ToySkill skill)
    {
        cardWindow.setInfo(skill);
    }

    /// <summary>
    /// Each tab handler fills its own view, then deactivates the six other panels, including the
    /// card window and tactical view.
    /// </summary>
    private void OnHandleInfoView()
    {
        CheckBoxes[0].isChecked = true;
        infoView.setInfo(CurretnPage);
        levelupView.gameObject.SetActive(false);
        skillView.gameObject.SetActive(false);
        admixView.gameObject.SetActive(false);
        preview.gameObject.SetActive(false);
        cardWindow.gameObject.SetActive(false);
        tacticalMain.gameObject.SetActive(false);
    }

    private void OnHandleLevelUpView()
    {
        CheckBoxes[1].isChecked = true;
        levelupView.setInfo(CurretnPage);
        infoView.gameObject.SetActive(false);
        skillView.gameObject.SetActive(false);
        admixView.gameObject.SetActive(false);
        preview.gameObject.SetActive(false);
        cardWindow.gameObject.SetActive(false);
        tacticalMain.gameObject.SetActive(false);
    }

    /// <summary>
    /// Like the preview and deploy handlers, this sets no checkbox.
    /// </summary>
    private void OnHandleSkillView()
    {
        skillView.setInfo(CurretnPage);
        infoView.gameObject.SetActive(false);
        levelupView.gameObject.SetActive(false);
        admixView.gameObject.SetActive(false);
        preview.gameObject.SetActive(false);
        cardWindow.gameObject.SetActive(false);
        tacticalMain.gameObject.SetActive(false);
    }

    private void OnHandleAdmixView()
    {
        CheckBoxes[3].isChecked = true;
        admixView.setInfo();
        infoView.gameObject.SetActive(false);
        levelupView.gameObject.SetActive(false);
        skillView.gameObject.SetActive(false);
        preview.gameObject.SetActive(false);
        cardWindow.gameObject.SetActive(false);
        tacticalMain.gameObject.SetActive(false);
    }

    private void OnHandlePreview()
    {
        preview.setInfo();
        infoView.gameObject.SetActive(false);
        levelupView.gameObject.SetActive(false);
        skillView.gameObject.SetActive(false);
        admixView.gameObject.SetActive(false);
        cardWindow.gameObject.SetActive(false);
        tacticalMain.gameObject.SetActive(false);
    }

    private void OnHandleDeploy()
    {
        tacticalMain.SetInfo();
        infoView.gameObject.SetActive(false);
        levelupView.gameObject.SetActive(false);
        skillView.gameObject.SetActive(false);
        admixView.gameObject.SetActive(false);
        cardWindow.gameObject.SetActive(false);
        preview.gameObject.SetActive(false);
    }

    /// <summary>
    /// Shared gate: when the TOY function is closed, it shows the level prompt formatted with the
    /// literal 65 and returns false; otherwise it shows the toy window and returns true.
    /// </summary>
    private static bool Open()
    {
        if (!FuncOpenDefine.IsOpen(XYUIFuncOpen.TOY))
        {
            GameMessgeUI.ShowPrompt(string.Format(ErrorCodes.GetText(ErrorCodes.SYSTEM_OPEN_BY_LEVEL), 65, ErrorCodes.GetText(ErrorCodes.TOY)));
            return false;
        }
        WindowControl.ShowWindowWithCheckCoExist(WINDOW_UI_ID.TOY_WINDOW);
        return true;
    }

    /// <summary>
    /// Each opener first waits for hero ext data, then opens the window and selects a tab on the
    /// static instance.
    /// </summary>
    public static void OpenInfoView()
    {
        MainPlayer.Instance.TryGetExtData(XYExtDataType.EXTDATA_HERO, () =>
        {
            if (ToyUI.Open())
            {
                ToyUI.Instance_.OnHandleInfoView();
            }
        });
    }

    public static void OpenLevelUpView()
    {
        MainPlayer.Instance.TryGetExtData(XYExtDataType.EXTDATA_HERO, () =>
        {
            if (ToyUI.Open())
            {
                ToyUI.Instance_.OnHandleLevelUpView();
            }
        });
    }

    /// <summary>
    /// The compose opener selects the admix tab.
    /// </summary>
    public static void OpenComposeView()
    {
        MainPlayer.Instance.TryGetExtData(XYExtDataType.EXTDATA_HERO, () =>
        {
            if (ToyUI.Open())
            {
                ToyUI.Instance_.OnHandleAdmixView();
            }
        });
    }
    #endregion
}

/*
 * Drives the settings window. It copies stored Setting values into the music and sound sliders and
 * checkboxes, the player-hiding toggle and three quality checkboxes. Its handlers write changes
 * back, apply them to objects tagged "music" or "sound", role objects and the main camera, and
 * save through Setting.SaveLoginDate. Awake also fills the tab labels and, when
 * Global.edition_type is 2, shows the announcement tab with its text and hides the service tab.
 * Returning to login or role selection goes through a confirmation box whose static callbacks act
 * only on the first button, and LoadBraleza reads a JSON asset to decide whether the service tab
 * shows.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

/// <summary>
/// 游戏设置界面
/// </summary>
public class SettingUI : MonoBehaviour
{
    public UISlider music;
    public DisAbleButton musicbtn;
    public UICheckbox musiccheck;
    public UISlider sound;
    public DisAbleButton soundbtn;
    public UICheckbox soundcheck;

    public UICheckbox[] QualityLevelCkeck;
    public GameObject quitButton;

    // 标签
    public UIGrid tabUIGrid;
    public GameObject serviceTab;
    public GameObject announceTab;
    public UILabel setTabLabel;
    public UILabel serviceTabLabel;
    public UILabel announceTabLabel;

    // 客服页面，根据不同系统切换
    public GameObject ServiceAndroid;
    public GameObject ServiceIOS;

    public GameObject ServiceIOS_QQ_Apple;

    public GameObject ServiceIOS_QQ_Other;

    public GameObject btnOne;
    public GameObject btnTwo;
    public GameObject btnThree;
    public UILabel btnOneName;
    public UILabel btnTwoName;
    public UILabel btnThreeName;
    public UICheckbox HidePlay;

    // 公告
    public UILabel announceLabel;
    public UIDraggablePanel announceDragPanel;
    public BoxCollider announceCollider;

    // 联系二级界面
    public GameObject lblCommunication;
    public GameObject lblTieba;
    public GameObject lblHelpPhoneNumber;
    public GameObject lblHelpQQ;
    public GameObject lblHelpWeiXin;

    public UILabel customerService;
    public UILabel phoneNumber;
    public UILabel QQService;

    public UILabel QQNumber;

    public UILabel label5;

    public UILabel label6;
    string showStr = "";

    /// <summary>
    /// Runs only for the first button; when GamePL.OnLogOut returns false,
    /// GameManager.ReturnToLogin is called instead.
    /// </summary>
    static CommonMsgBoxUI.AsyncLoadCallBack ReturnToLoginOnConfirm = delegate (CommonMsgBoxUI.CommonMsg om) {
        if (om.ct_ == CommonMsgBoxUI.ClickType.First) {
            if (!GamePL.OnLogOut()) {
                GameManager.Instance.ReturnToLogin();
            }
        }
    };
    /// <summary>
    /// On the first button, shows the loading state before asking GameLogin to return to role
    /// selection.
    /// </summary>
    static CommonMsgBoxUI.AsyncLoadCallBack ReturnToRoleSelectOnConfirm = delegate (CommonMsgBoxUI.CommonMsg om) {
        if (om.ct_ == CommonMsgBoxUI.ClickType.First) {
            GameMessgeUI.DoLoading(true, false, 0);
            GameLogin.ReturnToRoleSelect();
        }
    };

    public static GameObject OpenSettingUI()
    {
        return WindowControl.ShowWindowWithCheckCoExist(36, true, true, true);
    }

    void Awake()
    {
        lblCommunication.SetActive(false);
        lblTieba.SetActive(false);
        lblHelpPhoneNumber.SetActive(false);
        lblHelpQQ.SetActive(false);

        // The checkboxes mean "on", so they take the inverse of the stored pause flags.
        musiccheck.isChecked = !Setting.Pause;
        music.sliderValue = Setting.Volume;
        soundcheck.isChecked = !Setting.SoundPause;
        sound.sliderValue = Setting.SoundVolume;
        HidePlay.isChecked = Setting.HideAllPlayer;

        if (null != setTabLabel)
        {
            setTabLabel.text = ErrorCodes.GetText(ErrorCodes.SETTING_SET_TAB_LABEL);
        }
        if (null != serviceTabLabel)
        {
            serviceTabLabel.text = ErrorCodes.GetText(ErrorCodes.SETTING_SERVICE_TAB_LABEL);
        }
        if (null != announceTabLabel)
        {
            announceTabLabel.text = ErrorCodes.GetText(ErrorCodes.SETTING_ANNOUNCE_TAB_LABEL);
        }

        bool isConsole = Global.edition_type == 2;
        if (null != announceTab)
        {
            announceTab.SetActive(isConsole);
        }
        if (isConsole)
        {
            if (null != quitButton)
            {
                quitButton.SetActive(true);
            }
            serviceTab.SetActive(false);

            announceLabel.text = Global.announce.Content;
            announceDragPanel.Reset();
            // The label's measured size resizes the background collider, and dragging is enabled
            // only when the text is at least 484 units tall; a shorter announcement stays fixed.
            Vector3 extent = NGUIMath.CalculateRelativeWidgetBounds(transform, announceLabel.transform).size;
            GlobalFun.AdjustBgColliderSize(announceCollider, extent);
            announceDragPanel.enabled = (extent.y >= 484f);
        }

        btnOne.SetActive(false);
        btnTwo.SetActive(false);
        btnThree.SetActive(false);

        // Awake always shows the Android service page and hides the iOS one, whatever the
        // platform.
        ServiceAndroid.SetActive(true);
        ServiceIOS.SetActive(false);
        if (null != tabUIGrid)
        {
            // Tabs were shown or hidden above, so the tab grid is asked to lay them out again.
            tabUIGrid.repositionNow = true;
        }
    }
    void showCustomerInfo()
    {
        customerService.text = "客服QQ";
        phoneNumber.text = "10000001";

        QQService.text = "官方客服电话";
        QQNumber.text = "800000000";

        label5.text = "玩家QQ群:100000002";
        label6.gameObject.SetActive(false);
    }
    void OnEnable()
    {
        // Only one branch runs: 0 checks the first box, 1 the second, and any other level,
        // including values above 2, the third.
        if (Setting.QualityLevel == 0)
        {
            QualityLevelCkeck[0].isChecked = true;
        }
        else if (Setting.QualityLevel == 1)
        {
            QualityLevelCkeck[1].isChecked = true;
        }
        else
        {
            QualityLevelCkeck[2].isChecked = true;
        }
    }

    void OnDisable()
    {
        // Closing the window saves all settings once more.
        Setting.SaveLoginDate();
    }

    void OnActivate(bool isPlay)
    {
        // Pause is stored as the inverse of the switch, and GameManager.CreateAudio runs before
        // the "music"-tagged object is looked up; only the off case touches the playing track,
        // pausing it.
        Setting.Pause = !isPlay;
        // 声音开关
        GameManager.CreateAudio();
        musicbtn.SetEnabled(isPlay);
        GameObject music = GameObject.FindGameObjectWithTag("music");
        // 停止声音
        if (music && music.audio && !isPlay && music.audio.isPlaying)
        {
            music.audio.Pause();
        }
        Setting.SaveLoginDate();
    }

    void OnSoundActivate(bool isPlay)
    {
        soundbtn.SetEnabled(isPlay);
        GameObject[] sounds = GameObject.FindGameObjectsWithTag("sound");
        if (sounds != null)
        {
            for (int i = 0; i < sounds.Length; i++)
            {
                // Destroyed objects and objects without an audio component are skipped.
                if (!sounds[i] || !sounds[i].audio)
                    continue;
                if (!isPlay && sounds[i].audio.isPlaying)
                {
                    sounds[i].audio.Pause();
                }
                // 查询列表中是否有声音，则播放
                else if (isPlay && !sounds[i].audio.isPlaying)
                {
                    // The stored volume is applied before Play, so a resumed clip uses the
                    // slider's last value.
                    sounds[i].audio.volume = Setting.SoundVolume;
                    sounds[i].audio.Play();
                }
            }
        }
        Setting.SoundPause = !isPlay;
        Setting.SaveLoginDate();
    }

    void OnSoundSliderChange()
    {
        Setting.SoundVolume = sound.sliderValue;

        // The volume is stored even while sound is off, but live sources change only when it is
        // on; turning sound on later applies the stored value in OnSoundActivate.
        if (Setting.SoundPause)
            return;
        GameObject[] sounds = GameObject.FindGameObjectsWithTag("sound");
        if (sounds != null)
        {
            for (int i = 0; i < sounds.Length; i++)
            {
                if (!sounds[i] || !sounds[i].audio)
                    continue;
                sounds[i].audio.volume = sound.sliderValue;
            }
        }
    }

    void OnSliderChange()
    {
        Setting.Volume = this.music.sliderValue;
        // 修改为了不随开关而操作音量调整
        if (Setting.Pause)
            return;
        GameObject music = GameObject.FindGameObjectWithTag("music");
        if (music && music.audio)
            music.audio.volume = this.music.sliderValue;
    }

    void HideAllPlayers(bool active)
    {
        Setting.HideAllPlayer = active;
        RoleObject.ChangAllPlayerActives();
        Setting.SaveLoginDate();
    }
    /// <summary>
    /// 低画质
    /// </summary>
    /// <param name="active"></param>
    void SetQualityLevelLow(bool active)
    {
        // A false value is ignored, as is reselecting the current level; here
        // SetOccludedTranslucent receives false, and of the three level setters only
        // SetQualityLevelHigh passes true.
        if (!active)
            return;
        if (Setting.QualityLevel == 0)
            return;
        Setting.QualityLevel = 0;
        RoleObject.UpdateOptimizedRole(1);
        RoleObject.SetOccludedTranslucent(Setting.QualityLevel == 2);
        SetQualityLevel(0);
    }
    /// <summary>
    /// 中画质
    /// </summary>
    /// <param name="active"></param>
    void SetQualityLevelMiddle(bool active)
    {
        if (!active)
            return;
        if (Setting.QualityLevel == 1)
            return;
        Setting.QualityLevel = 1;
        RoleObject.UpdateOptimizedRole(15);
        RoleObject.SetOccludedTranslucent(Setting.QualityLevel == 2);
        SetQualityLevel(1);

    }
    /// <summary>
    /// 高画质
    /// </summary>
    /// <param name="active"></param>
    void SetQualityLevelHigh(bool active)
    {
        if (!active)
            return;
        if (Setting.QualityLevel == 2)
            return;
        Setting.QualityLevel = 2;
        RoleObject.UpdateOptimizedRole(30);
        RoleObject.SetOccludedTranslucent(Setting.QualityLevel == 2);
        SetQualityLevel(2);
    }
    /// <summary>
    /// 设置画质，由低到高
    /// </summary>
    /// <param name="i"></param>
    void SetQualityLevel(int i)
    {
        // Level 0 uses one fixed culling mask and every other level uses another; fog is turned
        // off in both branches.
        if (i == 0)
        {
            Camera.mainCamera.cullingMask = -34817;
            RenderSettings.fog = false;
        }
        else
        {
            Camera.mainCamera.cullingMask = -2049;
            RenderSettings.fog = false;
        }
        Setting.SaveLoginDate();
    }

    void GotoLogin()
    {
        CommonMsgBoxUI.CreateCommonMsgBox(ReturnToLoginOnConfirm, ErrorCodes.GetText(ErrorCodes.GAME_SETTING), ErrorCodes.GetText(ErrorCodes.SIGN_IS_RETURN_LOGIN), ErrorCodes.GetText(ErrorCodes.COMMON_OK), ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL), 0, UIWidget.Pivot.Center);
    }

    void GotoRoleSence()
    {
        // While Global.IsCrossing is set, a denial prompt is shown and no confirmation box opens.
        if (Global.IsCrossing)
        {
            GameMessgeUI.ShowPrompt(ErrorCodes.COMMON_CROSS_OPERATE_DENY);
            return;
        }
        CommonMsgBoxUI.CreateCommonMsgBox(ReturnToRoleSelectOnConfirm, ErrorCodes.GetText(ErrorCodes.GAME_SETTING), ErrorCodes.GetText(ErrorCodes.SIGN_IS_RETURN_ROLE), ErrorCodes.GetText(ErrorCodes.COMMON_OK), ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL), 0, UIWidget.Pivot.Center);
    }

    void Close()
    {
        gameObject.SetActive(false);
    }

    void OnBtnOne()
    {
    }

    void OnBtnTwo()
    {
    }

    void OnBtnThree()
    {
    }

    void ResetPos()
    {
        // The using block disposes the packet after it is sent, then the window closes.
        using (MsgPacket.BreakTrap t = new MsgPacket.BreakTrap()) { t.Send(); }
        Close();
    }

    IEnumerator LoadBraleza(string path)
    {
        // Waits one frame, then polls the async load once per frame until it is done, and only
        // then parses its text as JSON.
        yield return null;
        AsyncLoadRequest loadRequest = XYSingleAssetLoader.AsyncLoad(path, null, null);
        while (!loadRequest.isDone)
        {
            yield return null;
        }
        JsonData json = JsonMapper.ToObject(loadRequest.text);
        showStr = (string)json["showOrNot"];
        MyDebug.Log(showStr);
        // The "showOrNot" value must be a JSON string; exactly "YES" shows the service tab and any
        // other value hides it.
        if (showStr == "YES" || loadRequest == null)
        {
            serviceTab.SetActive(true);
        }
        else
        {
            serviceTab.SetActive(false);
        }
    }
}

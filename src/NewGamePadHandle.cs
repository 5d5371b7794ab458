/*
 * Turns game pad events, given as raw ints, into game actions. Both sticks feed the player's
 * joystick input, button releases and trigger pressures are cast to PadKeyEvent and dispatched in
 * a switch, and connection changes are logged. Most action buttons act only while
 * NewGamePadKeyAHandle has no registered A-key handler; while any handler is registered they do
 * nothing. The A button always goes to that class. A disconnect zeroes the stick input.
 */
using com.dorsaro.mivoro;

internal class NewGamePadHandle
{
    //左操纵杆
    public static void OnLeftStick(float x, float y)
    {
        // Both sticks call the same UpdateJoyStick, so either stick gives the same movement input.
        MainPlayControl.Instance.UpdateJoyStick(x,y);
    }

    //右操纵杆
    public static void OnRightStick(float x, float y)
    {
        MainPlayControl.Instance.UpdateJoyStick(x,y);
    }

    //按键抬起处理
    //keyCode 按键值
    public static void OnKeyUp(int keyCode)
    {
        // Codes with no case here, and the cases left empty such as the d-pad and BACK, do
        // nothing.
        PadKeyEvent pkEvent = (PadKeyEvent)keyCode;
        switch (pkEvent)
        {
            case PadKeyEvent.KEYCODE_DPAD_UP:
                /**************up*****************/
                break;
            case PadKeyEvent.KEYCODE_DPAD_DOWN:
                /**************down*****************/
                break;
            case PadKeyEvent.KEYCODE_DPAD_LEFT:
                /**************left*****************/
                break;
            case PadKeyEvent.KEYCODE_DPAD_RIGHT:
                /**************right*****************/
                break;
                // 菜单
            case PadKeyEvent.KEYCODE_BUTTON_START:
                // Start toggles the function panel only while no A-key handler is registered.
                if (NewGamePadKeyAHandle.GetInstance().KeyAFuncList.Count == 0)
                {
                    MyDebug.Log("HandleKeyStart MianFaceUI.instance_.ClickPlayerHead()");
                    MianFaceUI.instance_.ShowAndCloseFuncObj();
                }
                break;
            case PadKeyEvent.KEYCODE_BACK:
                break;
            case PadKeyEvent.KEYCODE_BUTTON_THUMBL:
                break;
            case PadKeyEvent.KEYCODE_BUTTON_THUMBR:
                break;
            case PadKeyEvent.KEYCODE_BUTTON_HELP:
                break;
            case PadKeyEvent.KEYCODE_BUTTON_KEYBOARD: //手柄键盘按钮
                break;
            case PadKeyEvent.KEYCODE_BUTTON_A: //手柄的A按键

                // A is forwarded even while handlers are registered; OnKeyAPressed picks the
                // newest handler or falls back to the function button.
                NewGamePadKeyAHandle.GetInstance().OnKeyAPressed();
                break;
            case PadKeyEvent.KEYCODE_BUTTON_B: //手柄的B按键
                // Skill slots on release: X gives 0, Y 1, B 2 and R1 4, while R2 gives 3 in
                // OnKeyPressure. Each is skipped while an A-key handler is registered.
                if (NewGamePadKeyAHandle.GetInstance().KeyAFuncList.Count == 0)
                {
                    MyDebug.Log("HandleKeyB MainFaceSkillCtrlIcon.Instance.HandleSkillCtrl(2)");
                    MainFaceSkillCtrlIcon.Instance.HandleSkillCtrl(2);
                }
                break;
            case PadKeyEvent.KEYCODE_BUTTON_X: //手柄的X按键
                if (NewGamePadKeyAHandle.GetInstance().KeyAFuncList.Count == 0)
                {
                    MyDebug.Log("HandleKeyX MainFaceSkillCtrlIcon.Instance.HandleSkillCtrl(0)");
                    MainFaceSkillCtrlIcon.Instance.HandleSkillCtrl(0);
                }
                break;
            case PadKeyEvent.KEYCODE_BUTTON_Y: //手柄的Y按键
                if (NewGamePadKeyAHandle.GetInstance().KeyAFuncList.Count == 0)
                {
                    MyDebug.Log("HandleKeyY MainFaceSkillCtrlIcon.Instance.HandleSkillCtrl(1)");
                    MainFaceSkillCtrlIcon.Instance.HandleSkillCtrl(1);
                }
                break;
            case PadKeyEvent.KEYCODE_BUTTON_L1:
                // L1 triggers quest handling only in a city, and unlike the skill buttons it
                // ignores the A-key handler list.
                if (World.IsCity())
                {
                    MyDebug.Log("===========HandleKeyL1 HandleQuestClick");
                    MianFaceUI.instance_.HandleQuestClick();
                }
                break;
            case PadKeyEvent.KEYCODE_BUTTON_R1:
                if (NewGamePadKeyAHandle.GetInstance().KeyAFuncList.Count == 0)
                {
                    UnityEngine.Debug.Log("HandleKeyR1 MainFaceSkillCtrlIcon.Instance.HandleSkillCtrl(4)");
                    MainFaceSkillCtrlIcon.Instance.HandleSkillCtrl(4);
                }
                break;
            default:
                break;
        }
    }

    //按键压力值处理
    //keyCode 按键值
    //pressure 压力值[0,1.0]
    public static void OnKeyPressure(int keyCode, double pressure)
    {
        // Only L2 and R2 are handled here. Every call with pressure above zero fires the action
        // again, and a pressure of 0 does nothing.
        PadKeyEvent pkEvent = (PadKeyEvent)keyCode;
        switch (pkEvent)
        {
            case PadKeyEvent.KEYCODE_BUTTON_L2:
                // L2 triggers the add-HP button handler, guarded by the same empty-list check as
                // the skill buttons.
                if ((pressure > 0) && NewGamePadKeyAHandle.GetInstance().KeyAFuncList.Count == 0)
                {
                    UnityEngine.Debug.Log("===========HandleKeyL2 HandleAddHpBtnClick");
                    MianFaceUI.instance_.HandleAddHpBtnClick();
                }
                break;
            case PadKeyEvent.KEYCODE_BUTTON_R2:
                if ((pressure > 0) && NewGamePadKeyAHandle.GetInstance().KeyAFuncList.Count == 0)
                {
                    MyDebug.Log("HandleKeyR2 MainFaceSkillCtrlIcon.Instance.HandleSkillCtrl(3)");
                    MainFaceSkillCtrlIcon.Instance.HandleSkillCtrl(3);
                }
                break;
            default:
                break;
        }
    }

    //状态处理方法
    //state 状态
    public static void OnStateEvent(int state)
    {
        PadStateEvent psEvent = (PadStateEvent)state;
        if (psEvent == PadStateEvent.ACTION_CONNECTED)
        {
            MyDebug.Log("Newgamepad  Connected");
        }

        if (psEvent == PadStateEvent.ACTION_DISCONNECT)
        {
            MyDebug.Log("Newgamepad Disconnected");
            // Zeroing the stick on disconnect replaces the last values reported before the pad
            // went away.
            MainPlayControl.Instance.UpdateJoyStick(0f,0f);
        }
    }
}

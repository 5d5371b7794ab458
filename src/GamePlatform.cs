/*
 * Base for platform integrations: subclasses supply the account type, app key, setup, login
 * window, exit and login strategy, and may override the empty login, payment and ad-id hooks that
 * GamePL calls. A shared name-value table holds platform parameters; InitParamDic and the Add
 * helpers fill it, GetParamInt and GetParamString read it, and LogOut empties it. The gamepad
 * handlers parse small JSON event strings and pass key codes, pressures, stick axes or states on
 * to NewGamePadHandle.
 */
using UnityEngine;
using System.Collections.Specialized;
using LitJson;

abstract class GamePlatform : MonoBehaviour, INewGamePadSdk
{
    public abstract AccountType GetAccountType();
    public abstract string GetAppKey();
    public abstract void Setup();
    public abstract void ShowLoginWindow();
    public abstract void Exit();
    public abstract LoginStrategy CreateLoginStrategy(string IP, ushort port, string account, string pwd);

    /// <summary>
    /// Keys from InitParamDic are lower-cased, while keys from the Add helpers are stored as given.
    /// </summary>
    protected NameValueCollection param_dic = new NameValueCollection();

    public void Awake()
    {
    }

    public virtual void LogOut()
    {
        param_dic.Clear();
    }

    public virtual void PlayerLogin()
    {
    }

    public virtual void PlayerCreate(string name)
    {
    }

    public virtual void PlayerLevelUp(int level)
    {
    }

    public virtual bool ExitPage()
    {
        return false;
    }

    public virtual void PayAsyn(string order_id, int amount, int yuanbao, string server_id)
    {
    }

    public virtual void PayAsyn(string order_id, int amount, int yuanbao, string server_id, string[] tokens)
    {
    }

    /// <summary>
    /// Splits on &amp; and then at the first =, skipping pieces without one; a later duplicate key
    /// overwrites an earlier one. For example, A=1&amp;b=x=y&amp;c stores a as 1 and b as x=y, and
    /// skips c.
    /// </summary>
    protected void InitParamDic(string param_str)
    {
        foreach (string pair in param_str.Split('&'))
        {
            int index = pair.IndexOf("=");
            if (index < 0)
            {
                continue;
            }
            string key = pair.Substring(0, index).ToLower();
            index++;
            string value = pair.Substring(index, pair.Length - index);
            param_dic[key] = value;
        }
    }

    /// <summary>
    /// Add appends, so adding the same name twice makes the indexer return both values joined by a
    /// comma.
    /// </summary>
    protected void AddParamInt(string name, int value)
    {
        param_dic.Add(name, value.ToString());
    }

    protected void AddParamString(string name, string value)
    {
        param_dic.Add(name, value);
    }

    /// <summary>
    /// Missing, empty or non-numeric values all give 0.
    /// </summary>
    public int GetParamInt(string name)
    {
        string value = param_dic[name];
        if (string.IsNullOrEmpty(value))
        {
            return 0;
        }
        int result = 0;
        int.TryParse(param_dic[name], out result);
        return result;
    }

    public string GetParamString(string name)
    {
        return param_dic[name];
    }

    public virtual string GetADID()
    {
        return string.Empty;
    }

    public virtual ChargeChannel GetPayChannel()
    {
        return ChargeChannel.no;
    }

    public void OnKeyDown(string keyEvent)
    {
        JsonData data = JsonMapper.ToObject(keyEvent);
        int keyCode = (int)data["keyCode"];
        int controllerId = (int)data["id"];
        MyDebug.Log("onKeyDown keycode=" + keyCode + ",ControllerId=" + controllerId);
    }

    public void OnKeyUp(string keyEvent)
    {
        JsonData data = JsonMapper.ToObject(keyEvent);
        int keyCode = (int)data["keyCode"];
        int controllerId = (int)data["id"];
        MyDebug.Log("onKeyUp keycode" + keyCode + ",ControllerId=" + controllerId);
        NewGamePadHandle.OnKeyUp(keyCode);
    }

    public void OnKeyPressure(string keyPressureEvent)
    {
        JsonData data = JsonMapper.ToObject(keyPressureEvent);
        int keyCode = (int)data["keyCode"];
        int controllerId = (int)data["id"];
        // Converted through its text form, so a value stored as either an integer or a fractional
        // JSON number parses.
        float pressure = float.Parse(data["keyPressure"].ToString());
        MyDebug.Log("onKeyPressure: keycode=" + keyCode + ",ControllerId=" + controllerId + ",keyPressure=" + pressure);
        NewGamePadHandle.OnKeyPressure(keyCode, pressure);
    }

    public void OnLeftStick(string padMotionEvent)
    {
        JsonData data = JsonMapper.ToObject(padMotionEvent);
        int controllerId = (int)data["id"];
        float x = float.Parse(data["x"].ToString());
        float y = float.Parse(data["y"].ToString());
        NewGamePadHandle.OnLeftStick(x, y);
    }

    public void OnRightStick(string padMotionEvent)
    {
        JsonData data = JsonMapper.ToObject(padMotionEvent);
        float x = float.Parse(data["x"].ToString());
        float y = float.Parse(data["y"].ToString());
        int controllerId = (int)data["id"];
        NewGamePadHandle.OnRightStick(x, y);
    }

    public void OnStateEvent(string padStateEvent)
    {
        JsonData data = JsonMapper.ToObject(padStateEvent);
        int controllerId = (int)data["id"];
        int state = (int)data["state"];
        MyDebug.Log("onStateEvent ControllerId=" + controllerId + "state=" + state);
        NewGamePadHandle.OnStateEvent(state);
    }
}

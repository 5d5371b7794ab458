/*
 * Implements the GamePlatform hooks for account type gh. A factory builds a persistent GameObject
 * and attaches this component, Setup reports success at once, and login strategies are built as
 * LoginStrategy_GHOST. Login, cancel and payment results come in through the public one-string
 * methods, which forward to GamePL, store the uid, or drive the loading overlay and a message box.
 * The overlay shown after a successful payment is hidden when the app resumes from pause.
 */
using com.dorsaro.mivoro;
using UnityEngine;

internal class GhostUnity : GamePlatform
{
	private const string PUBLIC_KEY_GHOST = "YOUR_GHOST_PUBLIC_KEY";
    
	private const string PUBLIC_KEY_KAKAO = "YOUR_KAKAO_PUBLIC_KEY";
    
	private const string AppCode_KT_GHOST = "YOUR_GHOST_APP_CODE";
    
	private const string AppCode_KT_KAKAO = "YOUR_KAKAO_APP_CODE";
	
	//ghost appid
	private const string AppID_TS_GHOST = "YOUR_GHOST_APP_ID";
	//kakao appid
	private const string AppID_TS_KAKAO = "YOUR_KAKAO_APP_ID";
	
	private const string AppKey = "YOUR_GHOST_APP_ID";
    
	public static GameObject CreateGameObject()
	{
		GameObject msgObject_ = new GameObject("MsgGhostObj");
		// DontDestroyOnLoad keeps the object, and the component added to it, alive across scene
		// loads, so messages sent to it by name still reach it.
		GameObject.DontDestroyOnLoad(msgObject_);
		return msgObject_;
	}

	public static GamePlatform CreateGameKRObject()
	{
		GameObject msgObject_ = CreateGameObject ();
		return msgObject_.AddComponent<GhostUnity> ();
	}
	
    /// <summary>
    /// Static and starting at none; GetPayChannel returns it, and nothing in this class assigns it.
    /// </summary>
    public static ChargeChannel payChannel = ChargeChannel.none;
    
	public override AccountType GetAccountType()
	{
		return AccountType.gh;
	}

    public override ChargeChannel GetPayChannel()
    {
        return payChannel;
    }

    public override string GetAppKey()
	{
		return AppKey;
	}
    
	public override void Setup()
	{
		GamePL.OnSetupDone(true);
        
	}
    
	public override void ShowLoginWindow()
	{
		
	}

    public override void LogOut()
    {
        base.LogOut();
        GamePL.OnCancelLogin();
    }

    public override void PlayerLogin()
    {
    }
    
	public override void Exit()
    {
	}

	public override LoginStrategy CreateLoginStrategy(string IP, ushort port, string account, string pwd)
	{
		return new LoginStrategy_GHOST(IP, port, account, pwd);
	}
    
	public override void PayAsyn(string order_id, int amount, int yuanbao, string server_id)
	{
        // Only logs the order id, amount, yuanbao and server id.
        CallPayAsyn(order_id, amount, yuanbao, server_id);		
	}

    public static void CallPayAsyn(string order_id, int amount, int yuanbao, string server_id)
    {
        string productId = MiscPayConfig.Amount2ProductId(amount);
        MyDebug.Log("PayAsyn() order_id=" + order_id + ", amount=" + amount + ", yuanbao=" + yuanbao + ", server_id=" + server_id);		
    }

    public void OnLoginSuccess(string result)
    {
        // base.LogOut runs before the uid is added, so whatever it resets of the earlier session
        // happens before the new uid is stored.
        base.LogOut();
        AddParamString("uid", result);
        GamePL.OnLoginSuccess();
    }

    public void OnCancelLogin(string result)
    {
        GamePL.OnCancelLogin();
    }

    public void OnPaySuccess(string result)
    {
        CallPaySuccess(result);
    }

    public static void CallPaySuccess(string result)
    {
        // Shows the loading overlay; OnApplicationPause hides it with DoLoading(false, false, 0)
        // once the app resumes.
        GameMessgeUI.DoLoading(true, true, 3);
    }
    
	public void OnPayFailed(string result)
    {
        CallPayFailed(result);
	}

    public static void CallPayFailed(string result)
    {
        // GamePL learns of the cancel before the message box with the ErrorCodes OK text appears.
        GamePL.OnPayCanceled();

        CommonMsgBoxUI.CreateCommonMsgBox(null, " ", "결제를 취소하셨습니다.", ErrorCodes.GetText(ErrorCodes.COMMON_OK), null);
    }

    public void OnApplicationPause(bool paused)
    {
        // Only a resume (paused false) hides the overlay; pausing leaves it as it is.
        if (paused == false)
        {
            GameMessgeUI.DoLoading(false, false, 0);
        }
    }
}

/*
 * Window for writing a trumpet chat message paid for with the item set in horn_config. Each enable
 * refreshes the owned item count and the remaining-character counter, and each disable clears the
 * input. OnSend checks the cost item, blank text and bad words, then adds the VIP tag, camp and
 * name and hands the line to Chat. The static instance_ lives from Awake to OnDestroy.
 */
using UnityEngine;
using Client;

public class InterTrumpetUI : MonoBehaviour
{
	private const int INPUT_CONTENT_MAX = 60;
	public static InterTrumpetUI instance_ = null;
	public UILabel Label_trumpetnumber;
	public UILabel Label_charnumber;
	public UILabel Label_title;
	public UILabel Label_send;
	public UIInput input_;
	
	private int trumpetnumber;
	private int charnumber;
	
	private string player_viplevel;
	private string player_contry;
	
	void Awake()
	{
		instance_ = this;
		Label_title.text = ErrorCodes.GetText(ErrorCodes.TRUMPET_TITLE);
		Label_send.text = ErrorCodes.GetText(ErrorCodes.TRUMPET_SEND);
	}
	
	public static InterTrumpetUI Instance
	{
		get{return instance_;}
	}
	
	public static void OpenInterTrumpetUI()
	{
		WindowControl.ShowWindowWithCheckCoExist(Window_ID.INTER_TRUMPET, true, true, true);
	}
	
	void OnEnable()
	{
		init();
	}
	
	void OnDisable()
	{
		if(instance_ != null)
		{
			input_.text = string.Empty;
		}
	}
	
	void OnDestroy()
	{
		instance_ = null;
	}

	void OnLabeltextChanged()
	{
		// The remaining count is 60 minus the weighted length; e.g. the input "ab中" weighs 4,
		// which leaves 56, and any negative result is shown as 0.
		charnumber = INPUT_CONTENT_MAX - GetLength(input_.text);
		Label_charnumber.text = string.Format(ErrorCodes.GetText(ErrorCodes.CHAT_WORD_LEFT),charnumber);
		if(charnumber < 0)
		{
			Label_charnumber.text = string.Format(ErrorCodes.GetText(ErrorCodes.CHAT_WORD_LEFT),0);
		}
	}
	
	public static int GetLength(string str) 
	{
		if(str.Length == 0)
		{
			return 0;
		}
		// ASCIIEncoding writes each non-ASCII character as '?' (byte 63), so such characters count
		// as 2 and all others as 1.
		System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
		int tempLen = 0;
		byte[] s = ascii.GetBytes(str);
		for (int i = 0; i < s.Length; i++)
		{
			if (s[i] == 63)
			{
				tempLen += 2;
			}
			else
			{
				tempLen += 1;
			}
		}
	  	return tempLen;
	}
	
	void init()
	{
		if(instance_ != null)
		{
			input_.SetDefaultText(ErrorCodes.GetText(ErrorCodes.CHAT_PLEASE_INPUT_INFO_LABEL));	
		}
		
		trumpetnumber = MainPlayer.Instance.BagGetItemCountsByRef(Global.config.horn_config.cost_item_id);
		Label_trumpetnumber.text = string.Format(ErrorCodes.GetText(ErrorCodes.CHAT_WORD_HAVETRUMPET),trumpetnumber);
		Label_charnumber.text = string.Format(ErrorCodes.GetText(ErrorCodes.CHAT_WORD_LEFT),INPUT_CONTENT_MAX);
	}
	
	void OnBtnClose()
	{
		gameObject.SetActive(false);
	}
	
	void OnSend()
	{
		// Without enough cost items the window just closes, with no message.
		if(MainPlayer.Instance.CheckItemEnough(Global.config.horn_config.cost_item_id,Global.config.horn_config.cost_item_count))
		{
			if(string.IsNullOrEmpty(input_.text.Trim()))
			{
				GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.CHAT_NOT_ALL_BLANK));
				input_.text = string.Empty;
				return;
			}
			
			string s =input_.text;
			if(Global.chatBadWord_.Match(s))
			{
				s=Global.chatBadWord_.Replace(s); 
			}
			// A null tag adds nothing when concatenated, so a player at VIP 1 or below gets no
			// prefix.
			if(MainPlayer.Instance.vipLevel>1)
			{		
				player_viplevel ="[f0ff00]"+"[[b]V[/b]"+MainPlayer.Instance.vipLevel.ToString()+"][-]";
			}
			else
			{
				player_viplevel =null;
			}
			if((MainPlayer.Instance.Camp>=0)&&(MainPlayer.Instance.Camp<=2))
			{
				player_contry =GlobalFun.GetCampColorName(MainPlayer.Instance.Camp);
			}
			// The sent line is the VIP tag, the camp name, the coloured player name, a colon, then
			// the filtered text.
			Chat.Instance.SendTrumpetChat(player_viplevel+player_contry+"[f0ff00]"+MainPlayer.Instance.Name+"[-]:"+s);
			input_.text = string.Empty;
			gameObject.SetActive(false);
		}
		else
		{
			gameObject.SetActive(false);
		}		
	}

}

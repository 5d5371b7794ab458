/*
 * List row for one mail. Property setters store the mail data and update the title, date, read and
 * attachment visuals, and a click hands this row to the mail content view.
 */
using UnityEngine;

public class MailListItems : MonoBehaviour
{
	private const int PAST_DAY = 8;
	public UISprite pressMark_;
	public UILabel TitleLabel_;
	public UISprite mail_normal_Icon_;
	public UISprite mail_readed_Icon_;
	public UISprite attachIcon_;
	public UILabel dateLabel;
	private int index_ = 0;
	private bool readFlag = false;
	private bool isAttach_ = false;
	private long msg_sn_ = 0;
	private long times_ = 0;
	private int money_ = 0;
	private string mailTitle_ = string.Empty;
	private string mailDate_ = string.Empty;
	// Use this for initialization
	void Start ()
	{
	}
	
	/// <summary>
	/// Shows the press mark only while the row is held down.
	/// </summary>
	void OnPress (bool isPress)
	{
		if(isPress)
		{
			pressMark_.gameObject.SetActive(true);
		}
		else
		{
			pressMark_.gameObject.SetActive(false);
		}
	}
	
	void OnClick()
	{
		// Switches the box first; MailContent then copies data and receives this row itself.
		MailController.ExchangeBox();
		MailContent.copyData();
		MailContent.transportInfo(this);
	}
	
	public int Index
	{
		get
		{
			return index_ ;
		}
		set
		{
			index_ = value;
		}
	}
	
	public string mailTitle
	{
		get
		{
			return mailTitle_;
		}
		set
		{
			mailTitle_ = value;
			TitleLabel_.text = mailTitle_;
		}
	}
	
	public bool isReaded
	{
		get
		{
			return readFlag;
		}
		set
		{
			readFlag = value;
			// Exactly one of the normal and read icons is left visible.
			if(readFlag)
			{
				if(mail_normal_Icon_.gameObject.activeSelf)
				{
					mail_normal_Icon_.gameObject.SetActive(false);
				}
				mail_readed_Icon_.gameObject.SetActive(true);
			}
			else
			{
				if(mail_readed_Icon_.gameObject.activeSelf)
				{
					mail_readed_Icon_.gameObject.SetActive(false);
				}
				mail_normal_Icon_.gameObject.SetActive(true);
			}
		}
	}
	
	public bool hasAttach
	{
		get
		{
			return isAttach_;
		}
		set
		{
			isAttach_ = value;
			// The attachment icon follows the flag.
			if(isAttach_)
			{
				attachIcon_.gameObject.SetActive(true);
			}
			else
			{
				attachIcon_.gameObject.SetActive(false);
			}
		}
	}
	
	public long msgSn
	{
		get
		{
			return msg_sn_ ;
		}
		set
		{
			msg_sn_ = value;
		}
	}
	
	public long Times
	{
		get
		{
			return times_ ;
		}
		set
		{
			times_ = value;
			// The value is compared against the server tick in seconds, so mail older than
			// PAST_DAY days gets a highlighted date colour.
			if(XYTime.ServerTick - times_ > PAST_DAY*24*3600)
			{
				// 8 * 24 * 3600 = 691200, so a mail 700000 older gets the colour with only red
				// set; otherwise all three channels are equal.
				dateLabel.color = new Color(255f,0f,0f);
			}
			else
			{
				dateLabel.color = new Color(255f,255f,255f);
			}
		}
	}
	
	public int Money
	{
		get
		{
			return money_ ;
		}
		set
		{
			money_ = value;
		}
	}
	
	public string mailDate
	{
		get
		{
			return mailDate_;
		}
		set
		{
			mailDate_ = value;
			// The date text is shown as given; only Times decides its colour.
			dateLabel.text = mailDate_;
		}
	}
}

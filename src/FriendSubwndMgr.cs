/*
 * Manages the friend panel's sub-windows for look-up, delete confirmation, add friend and
 * blacklist removal on one shared background, plus the add-by-name and look-up-by-name actions.
 * OpenGeneralWnd activates the object, hides every sub-window and clears the input, then shows the
 * requested one. setPlayerInformation stores the target player and fills the delete prompt. Both
 * name actions send the same lookup request and record in findBt_switch what to do when
 * MainPlayer.FindPlayerInfoBack answers. The object deactivates itself in Start and listens to
 * that event only while active.
 */
using UnityEngine;

public class FriendSubwndMgr : MonoBehaviour 
{
	public enum WndType
	{
		LookUp,
		Del,
		AddFrined,
		Black
	}
	
	static FriendSubwndMgr instance_;

	public GameObject background_;
	public GameObject lookupWnd_;
	public GameObject deleteWnd_;
	public GameObject addFriendWnd_;
	public GameObject remvBlackWnd_;
	
	public UIFriendListItem friendItem_;
	public UILabel remvTitleLabel_;
	public UILabel deleteName_;
	public UIInput input_;
	
	public UILabel findWarnning_;
	
	/// <summary>
	/// Target player, set either by setPlayerItemInfo or by a successful lookup; OnDeleteFriend
	/// removes whichever of these came last.
	/// </summary>
	private string playerName_ = string.Empty;
	private int playerSn_;
	/// <summary>
	/// Chooses the follow-up to a successful lookup: 0 sends an add-relation request, 1 queries the
	/// player, and any other value does nothing.
	/// </summary>
	private int findBt_switch = 0;

	void Awake () 
	{
		// instance_ is set here, before Start deactivates the object, so the static openers can
		// reach it while it is hidden.
		instance_ = this;
		input_.SetDefaultText(ErrorCodes.GetText(ErrorCodes.RELATION_INPUT_PLAYER_NAME));
	}
	
	void Start () 
	{
		gameObject.SetActive(false);
	}
	
	void OnDestroy()
	{
		instance_ = null;
	}

	void OnEnable()
	{
		MainPlayer.FindPlayerInfoBack += OnFindPlayerEvent;
	}
	
	void OnDisable()
	{
		MainPlayer.FindPlayerInfoBack -= OnFindPlayerEvent;
	}
	
	void clearWnd()
	{
		if(background_.gameObject.activeInHierarchy)
			background_.gameObject.SetActive(false);
		
		if(lookupWnd_.gameObject.activeInHierarchy)
			lookupWnd_.gameObject.SetActive(false);

		if(deleteWnd_.gameObject.activeInHierarchy)
			deleteWnd_.gameObject.SetActive(false);
		
		if(addFriendWnd_.gameObject.activeInHierarchy)
			addFriendWnd_.gameObject.SetActive(false);
		
		if(remvBlackWnd_.gameObject.activeInHierarchy)
			remvBlackWnd_.gameObject.SetActive(false);
		
		// Clearing the input means each newly opened sub-window starts with an empty name, which
		// SendFindMsg rejects with a prompt.
		input_.text = string.Empty;
		
		if(friendItem_.gameObject.activeInHierarchy)
			friendItem_.gameObject.SetActive(false);
	}
	
	public static void CleanWnd()
	{
		// Does nothing when no instance exists, so FriendsUI can call it at any time.
		if(instance_ != null)
		{
			instance_.clearWnd();
		}
	}
	
	public static void OpenGeneralWnd( WndType type )
	{
		if(instance_ != null)
		{
			// OpenTheWnd turns the background on and clearWnd turns it off again; each display
			// method below re-enables it, so every enum value still ends with the background
			// shown.
			instance_.OpenTheWnd();
			instance_.clearWnd();
			
			switch( type )
			{
			case WndType.LookUp:
				instance_.displayLookUP();
				break;
			case WndType.AddFrined:
				instance_.displayAddFriend();
				break;
			case WndType.Del:
				instance_.displayDelete();
				break;
			case WndType.Black:
				instance_.displayBlack();
				break;
			}

		}
	}
	
	void OnBtnClose()
	{
		gameObject.SetActive(false);
	}
	
	void OpenTheWnd()
	{
		gameObject.SetActive(true);
		
		if ( !background_.gameObject.activeInHierarchy )
			background_.gameObject.SetActive(true);
	}
	
	void displayLookUP()
	{
		if ( !background_.gameObject.activeInHierarchy )
			background_.gameObject.SetActive(true);

		if ( !lookupWnd_.gameObject.activeInHierarchy )
			lookupWnd_.gameObject.SetActive(true);
	}

	void displayDelete()
	{
		if ( !background_.gameObject.activeInHierarchy )
			background_.gameObject.SetActive(true);
		
		if ( !deleteWnd_.gameObject.activeInHierarchy )
			deleteWnd_.gameObject.SetActive(true);	
	}

	void displayAddFriend()
	{
		if ( !background_.gameObject.activeInHierarchy )
			background_.gameObject.SetActive(true);
		
		if ( !addFriendWnd_.gameObject.activeInHierarchy )
			addFriendWnd_.gameObject.SetActive(true);	
	}
	
	void displayBlack()
	{
		if ( !background_.gameObject.activeInHierarchy )
			background_.gameObject.SetActive(true);
		
		if ( !remvBlackWnd_.gameObject.activeInHierarchy )
			remvBlackWnd_.gameObject.SetActive(true);	
	}
	
	void displayitem()
	{
		if ( !friendItem_.gameObject.activeInHierarchy )
			friendItem_.gameObject.SetActive(true);
	}
	
	void OnAddFriend()
	{
		// 0 makes the reply handler send an add-relation request for the found player.
		findBt_switch = 0;
		SendFindMsg();
	}
	
	void OnFindPlayerEvent(bool isfind, ClientRelationMem Mem)
	{
		if( isfind )
		{
			// Overwrites any player stored earlier by setPlayerItemInfo.
			playerName_ = Mem.YourName;
			playerSn_ = Mem.YourSN;
			
			// The null check lets the warning label stay unassigned in the scene.
			if(null != findWarnning_ && findWarnning_.gameObject.activeInHierarchy)
				findWarnning_.gameObject.SetActive(false);
			
			switch(findBt_switch)
			{
			case 0:
				MainPlayer.Instance.SendAddRelationMsg(playerSn_,playerName_,1);
				break;
			case 1:
				QueryPlayer.SendQuery(playerSn_);
				break;
			}
		}
		else
		{
			// A miss shows a timed prompt and leaves the windows and the stored player unchanged.
			GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.RELATION_NOT_FIND_THE_PLAYER),false,0,40,1.5f);
		}
	}
	
	void OnLookPlayerInfo()
	{
		// 1 makes the reply handler query the found player's details instead of adding them.
		findBt_switch = 1;
		SendFindMsg();
	}
	
	void SendFindMsg()
	{
		// Only an exactly empty string is rejected; text made of spaces is still sent as a name.
		if(input_.text != string.Empty)
		{
			MainPlayer.Instance.FindPlayerInfo(input_.text);
		}
		else
		{
			GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.RELATION_INPUT_PLAYER_NAME),false,0,40,1.5f);
		}
	}
	
	void OnDeleteFriend()
	{
		// The list to remove from follows FriendsUI's current list type; the second argument
		// differs between the two lists, and the window closes after sending.
		if(FriendsUI.ListTypes.Friends == FriendsUI.CurListTypes)
			MainPlayer.Instance.SendRemoveRelationMsg(playerSn_,1);
		else if( FriendsUI.CurListTypes == FriendsUI.ListTypes.Black )
			MainPlayer.Instance.SendRemoveRelationMsg(playerSn_,128);
		
		OnBtnClose();
	}
	
	/// <summary>
	/// Every call records the player, but only WndType.Del fills the title and the name text for
	/// the friend or blacklist case.
	/// </summary>
	public void setPlayerItemInfo( WndType type, FriendsUI.ListTypes friendType, ClientRelationMem Mem )
	{
		playerSn_ = Mem.YourSN;
		playerName_ = Mem.YourName;
		
		switch( type )
		{
		case WndType.Del:
			if(FriendsUI.ListTypes.Friends == friendType)
			{
				remvTitleLabel_.text = ErrorCodes.GetText(ErrorCodes.RELATION_DELETE_FRIEND);
				// The localized format string receives the player name as its single argument.
				instance_.deleteName_.text = string.Format(ErrorCodes.GetText(ErrorCodes.RELATION_IS_DELETE_FRIENDS),playerName_);
			}
			else if( friendType == FriendsUI.ListTypes.Black )
			{
				remvTitleLabel_.text = ErrorCodes.GetText(ErrorCodes.RELATION_REMOVE_BLACK);
				instance_.deleteName_.text = string.Format(ErrorCodes.GetText(ErrorCodes.RELATION_IS_DELETE_BLACKS),playerName_);
			}
			break;
		}
	}
	
	public static void setPlayerInformation( WndType type, FriendsUI.ListTypes friendType, ClientRelationMem Mem )
	{
		// Unlike OpenGeneralWnd and CleanWnd, this reaches instance_ without a null check, so it
		// requires a live instance.
		instance_.setPlayerItemInfo( type,friendType,Mem );
	}
}

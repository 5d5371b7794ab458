/*
 * Shows the player's friend list or blacklist as a scrollable grid of reusable UIFriendListItem
 * rows. Both lists come from MainPlayer dictionaries: makeFriendList puts online players before
 * offline ones, orders each group by level from high to low, fills existing rows in order, clones
 * the template row for any extra and hides leftover rows. curListType_ records which list is
 * shown, so a RelationShipChanged event, handled only while enabled, rebuilds the right one, and
 * FriendSubwndMgr reads it through CurListTypes to choose what a delete removes. Switching lists
 * swaps the visible buttons and resets the panel's scroll position.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FriendsUI : MonoBehaviour 
{
	public enum ListTypes
	{
		Friends,
		Black
	}
	
	private static FriendsUI instance_;
	
	public UIDraggablePanel friendPanel_;
	
	public GameObject commonWnd_;
	
	public UIFriendListItem listItemObj_;
	public UIGrid listGrid_;

	public UILabel friendNumLabel_;

	private string becomeFriendName = string.Empty;
	private int becomeFriendSn;
	private int becomeRs;
	
	/// <summary>
	/// Pool of created rows in creation order; rows are reused by index and are never removed.
	/// </summary>
	private ArrayList relationList_ = new ArrayList();
	
	public UIButtonOffset blackButton_;
	public UIButtonOffset friendButton_;
	public UIButtonOffset lookupButton_;

	/// <summary>
	/// Starts as Friends and changes only through the panel switches or the CurListTypes setter.
	/// </summary>
	ListTypes curListType_ = ListTypes.Friends;
	
	void Awake () 
	{
		instance_ = this;
		// The friend list is built once in Awake, and again on enable when GetReletionList returns
		// true.
		InitFriendList();
	}
	
	void OnDestroy()
	{
		instance_ = null;
	}
	
	void OnRelationShipChanged()
	{
		MyDebug.Log("有事件过来吗？？？");
		if(curListType_ == ListTypes.Friends)
        	InitFriendList();
		else if(curListType_ == ListTypes.Black)
			InitBlackList();
	}
	
	void ClickOk( CommonMsgBoxUI.CommonMsg om )
	{
		// Only the first button sends the add-relation request, using the stored becomeFriend
		// name, serial number and becomeRs.
		if(om.ct_ == CommonMsgBoxUI.ClickType.First)
		{
			MainPlayer.Instance.SendAddRelationMsg(becomeFriendSn,becomeFriendName,becomeRs);
		}
	}
	
	void OnEnable()
	{
		if(instance_ != null)
		{
			MainPlayer.RelationShipChanged += OnRelationShipChanged;
			InterActive.setTitle( InterActive.CheckButtonType.Friend );
			
			// OnDisable always hides the panel, so every reopen goes through this branch and
			// starts on the friend list.
			if(!friendPanel_.gameObject.activeInHierarchy)
			{
				ShowFriendPanel();
        		friendPanel_.gameObject.SetActive(true);
			}
		
			// Rebuilds only when GetReletionList returns true; otherwise the rows stay as the last
			// build left them.
			if(MainPlayer.Instance.GetReletionList())
        		InitFriendList();


			// Closes any sub-window left open from the previous visit.
			FriendSubwndMgr.CleanWnd();
		}
	}
	
	void OnDisable()
	{
		if(instance_ != null)
		{
		    MainPlayer.RelationShipChanged -= OnRelationShipChanged;
			friendPanel_.gameObject.SetActive(false);
		}
	}
	
	void InitFriendList()
	{
		friendNumLabel_.text = string.Format(ErrorCodes.GetText(ErrorCodes.RELATION_FRIEND_NUMBER),MainPlayer.Instance.Friends.Count);
		makeFriendList( MainPlayer.Instance.Friends, ListTypes.Friends );
	}
	
	void InitBlackList()
	{
		friendNumLabel_.text = string.Format(ErrorCodes.GetText(ErrorCodes.RELATION_BLACK_NUMBER),MainPlayer.Instance.Blacks.Count);
		makeFriendList( MainPlayer.Instance.Blacks, ListTypes.Black );
	}
	
	/// <summary>
	/// Comparison for List.Sort that returns 1 when B is higher, so higher levels come first.
	/// Example: A at level 20 and B at level 35 gives 1, placing B before A; equal levels give 0
	/// and keep no guaranteed order.
	/// </summary>
	int friendListSort(ClientRelationMem A, ClientRelationMem B)
	{
		if(B.YourLevel > A.YourLevel)
			return 1;
		else if(B.YourLevel < A.YourLevel)
			return -1;
		return 0;
	}
	
    void makeFriendList(Dictionary<int, ClientRelationMem> directMem, ListTypes type)
	{	
		List<ClientRelationMem> onlinePlayerList = new List<ClientRelationMem>();
		List<ClientRelationMem> offlinePlayerList = new List<ClientRelationMem>();
		List<ClientRelationMem> totalList = new List<ClientRelationMem>();
		
		// Each entry goes to the online or offline list by its OnLine flag; the dictionary's order
		// does not matter because both lists are sorted afterwards.
		foreach( int key in directMem.Keys )
		{
			if(directMem[key].OnLine)
				onlinePlayerList.Add( directMem[key] );
			else
				offlinePlayerList.Add( directMem[key] );
		}
		
		onlinePlayerList.Sort(friendListSort);
		offlinePlayerList.Sort(friendListSort);
		totalList.AddRange(onlinePlayerList);
		totalList.AddRange(offlinePlayerList);
		
		// Example: 5 members and 3 existing rows reuse rows 0 to 2 and create rows 3 and 4; a
		// later build with 2 members hides rows 2 to 4.
		int tmp_size = totalList.Count;
		int li_size = relationList_.Count;
		
		UIFriendListItem item;
		ClientRelationMem Mem;
		
		for(int i = 0 ; i < tmp_size; ++i)
		{
			Mem = totalList[i];

			if( i < li_size )
			{
				item = relationList_[i] as UIFriendListItem;
			}
			else
			{
				item = CreateFriendItem();
			}
			
			item.SetFriendInfo(Mem.YourSN, type, Mem);
			item.gameObject.SetActive(true);
		}
		
		// Re-read because CreateFriendItem may have grown the pool in the loop above, in which
		// case no rows are left to hide.
		li_size = relationList_.Count;
		for(int i = tmp_size; i < li_size; ++i)
		{
			(relationList_[i] as UIFriendListItem).gameObject.SetActive(false);
		}

		// Asks the grid to lay out the active rows again on its next update, so hidden rows leave
		// no gaps.
		listGrid_.repositionNow = true;
	}
	
	UIFriendListItem CreateFriendItem()
	{
		// Setting transform.parent keeps the world transform, so the template's local scale and
		// position are copied back onto the clone afterwards.
		UIFriendListItem item = Object.Instantiate(listItemObj_) as UIFriendListItem;
		item.gameObject.SetActive(true);
		
		item.transform.parent = listItemObj_.transform.parent;
		
		item.transform.localScale = listItemObj_.transform.localScale;
		item.transform.localPosition = listItemObj_.transform.localPosition;
		
		relationList_.Add(item);
		return item;
	}
	
	public void OnBlackFriend()
	{
		ShowBlackPanel();
		InitBlackList();
	}
	
	public void OnFriend()
	{
		ShowFriendPanel();
		InitFriendList();
	}
		
	public void ShowBlackPanel()
	{
		InterActive.setTitle( InterActive.CheckButtonType.Black );
		
		MainPlayer.Instance.GetReletionList();
		curListType_ = ListTypes.Black;
		blackButton_.gameObject.SetActive(false);
		lookupButton_.gameObject.SetActive(false);
		friendButton_.gameObject.SetActive(true);
		
		// Resets the scroll so the new list starts at its top.
		rePosition();
	}
	
	public void ShowFriendPanel()
	{
		InterActive.setTitle( InterActive.CheckButtonType.Friend );

		MainPlayer.Instance.GetReletionList();
		curListType_ = ListTypes.Friends;
		blackButton_.gameObject.SetActive(true);
		lookupButton_.gameObject.SetActive(true);
		friendButton_.gameObject.SetActive(false);	
		rePosition();
	}
	
	void rePosition()
	{
		// Puts the panel back at a fixed y and the clip range at a fixed y, keeping x, z and the
		// clip size; both values have to change together for the rows to stay in view.
		friendPanel_.transform.localPosition = new Vector3(friendPanel_.transform.localPosition.x,143,friendPanel_.transform.localPosition.z);
		UIPanel panel = friendPanel_.GetComponent<UIPanel>();
		panel.clipRange = new Vector4(panel.clipRange.x, -86, panel.clipRange.z, panel.clipRange.w);
	}
	
	void openGeneralWnd()
	{
		if(!commonWnd_.gameObject.activeInHierarchy)
			commonWnd_.gameObject.SetActive(true);
	}
	
	void closeGeneralWnd()
	{
		if(commonWnd_.gameObject.activeInHierarchy)
			commonWnd_.gameObject.SetActive(false);
	}
	
	void OnLookUP()
	{
		FriendSubwndMgr.OpenGeneralWnd( FriendSubwndMgr.WndType.LookUp );
	}
	
	/// <summary>
	/// Static and reads instance_ directly, so it requires a live FriendsUI.
	/// </summary>
	public static ListTypes CurListTypes
	{
		get
		{
			return instance_.curListType_;
		}
		set
		{
			instance_.curListType_ = value;
		}
	}
}

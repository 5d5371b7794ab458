using UnityEngine;

/// <summary>
/// 好友列表的一行: the player's name, level and whether online; a click asks to delete the friend
/// (or to take the player off the block list) in the friends screen's sub-window.
/// </summary>
public class UIFriendListItem : MonoBehaviour
{
	public UILabel nameLabel;
	public UILabel levelLabel;
	public UILabel onlineLabel;

	FriendsUI.ListTypes type_;
	ClientRelationMem mem_;

	public void SetFriendInfo(int sn, FriendsUI.ListTypes type, ClientRelationMem mem)
	{
		type_ = type;
		mem_ = mem;
		nameLabel.text = mem.YourName;
		levelLabel.text = mem.YourLevel + ErrorCodes.GetText(ErrorCodes.COMMON_LEVEL);
		onlineLabel.text = ErrorCodes.GetText(mem.OnLine ? ErrorCodes.RELATION_ONLINE : ErrorCodes.RELATION_OFFLINE);
	}

	void OnClick()
	{
		FriendSubwndMgr.setPlayerInformation(FriendSubwndMgr.WndType.Del, type_, mem_);
		FriendSubwndMgr.OpenGeneralWnd(FriendSubwndMgr.WndType.Del);
	}
}

/*
 * Dialog that looks up a player by the name typed into its label and offers to add the found
 * player as a friend. SetDlgInfo resets it to the prompt text with both result areas hidden.
 * OnFindPlayer sends the request, and the reply arrives through MainPlayer.FindPlayerInfoBack,
 * which the dialog listens to only while it is enabled. A successful reply fills the result labels
 * and keeps the player in CurMem_ for OnAddFriend.
 */
using UnityEngine;

public class FindPlayerForRelation : MonoBehaviour 
{
	public UILabel InputLabel;
	public UILabel ShowNotFindPlayer;
	public GameObject ShowFindPlayer;
	
	public UILabel Name;
	public UILabel Level;
	public UILabel Occupation;
	public UILabel OnLine;
	public UILabel FightValue;
	public UILabel Camp;
	
	private static FindPlayerForRelation instance_;
	/// <summary>
	/// Player from the last successful lookup; SetDlgInfo sets it to null, so OnAddFriend does
	/// nothing until a player is found again.
	/// </summary>
	private ClientRelationMem CurMem_;
	
	public static FindPlayerForRelation GetInstance()
	{
		return instance_;
	}
	
	void Awake()
	{
		instance_ = this;
	}
	
	public static void ShowDialog()
	{
		WindowControl.ShowWindowWithCheckCoExist(17, true, true, true);	
	}
	
	public static bool CheckDlgShow()
	{
		if(instance_ != null && instance_.gameObject.activeInHierarchy)
		   return true;
		return false;
	}
	
	void OnEnable()
	{
		// Subscribing here and unsubscribing in OnDisable keeps a hidden dialog from reacting to
		// lookup replies.
		MainPlayer.FindPlayerInfoBack += OnFindPlayerInfoBack;
	}
	
	void OnDisable()
	{
		MainPlayer.FindPlayerInfoBack -= OnFindPlayerInfoBack;
	}
	
	void OnDestroy()
	{
		instance_ = null;
	}
	
	/// <summary>
	/// Static and reads instance_ directly, so it needs a live dialog.
	/// </summary>
	public static void SetDlgInfo()
	{
		if(instance_.ShowNotFindPlayer.gameObject.activeInHierarchy)
			instance_.ShowNotFindPlayer.gameObject.SetActive(false);
		if(instance_.ShowFindPlayer.activeInHierarchy)
			instance_.ShowFindPlayer.SetActive(false);
		
		// The prompt text is placed in the input label, which is why OnFindPlayer compares against
		// the same text.
		instance_.InputLabel.text = ErrorCodes.GetText(ErrorCodes.RELATION_INPUT_PLAYER_NAME);
		instance_.CurMem_ = null;
	}
	
	/// <summary>
	/// An empty name, or the prompt text SetDlgInfo left, sends no request.
	/// </summary>
	void OnFindPlayer()
	{
		string findName = InputLabel.text;
		
		if(findName != string.Empty && findName != ErrorCodes.GetText(ErrorCodes.RELATION_INPUT_PLAYER_NAME))
		{
			MainPlayer.Instance.FindPlayerInfo(findName);
		}
	}
	
	void OnFindPlayerInfoBack(bool success, ClientRelationMem mem)
	{
		// A failed reply only swaps the visible panel; CurMem_ keeps any player found earlier, so
		// OnAddFriend can still send for it.
		if(!success)
		{
			if(!ShowNotFindPlayer.gameObject.activeInHierarchy)
				ShowNotFindPlayer.gameObject.SetActive(true);
			if(ShowFindPlayer.activeInHierarchy)
				ShowFindPlayer.SetActive(false);
		}
		else
		{
			CurMem_ = mem;
			if(ShowNotFindPlayer.gameObject.activeInHierarchy)
				ShowNotFindPlayer.gameObject.SetActive(false);
			if(!ShowFindPlayer.activeInHierarchy)
				ShowFindPlayer.SetActive(true);
			
			Name.text = mem.YourName;
			Camp.text = CampType.GetCampName(mem.YourCamp);
			Occupation.text = OccupationKindDisplay.GetItemOccupationDisplay(mem.YourOccupation);
			// The level number comes first and the localized level text follows it, while the
			// fight value puts its localized text before the number.
			Level.text = mem.YourLevel + ErrorCodes.GetText(ErrorCodes.COMMON_LEVEL);
			FightValue.text = ErrorCodes.GetText(ErrorCodes.ACTIVE_FIGHT_VALUE) + mem.YourFightValue;
			OnLine.text = mem.OnLine ? ErrorCodes.GetText(ErrorCodes.RELATION_ONLINE) : ErrorCodes.GetText(ErrorCodes.RELATION_OFFLINE);
		}
	}
	
	void OnAddFriend()
	{
		if(CurMem_ == null)
			return;
		// Uses the stored player's serial number and name; the last argument is passed as 1.
		MainPlayer.Instance.SendAddRelationMsg(CurMem_.YourSN,CurMem_.YourName,1);
	}
	
	void OnClose()
	{
		gameObject.SetActive(false);
	}
}

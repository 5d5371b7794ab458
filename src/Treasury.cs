/*
 * Handles treasure feedback on the client. OnTreasury turns a server treasure message into a
 * prompt or chat line by its effect type. Using a treasure map runs UseTreasuryItem, then
 * CaculatePos, then getDirect: the item is kept in a static field, its use conditions are matched
 * against the current map, and a player outside the target square gets a direction hint and a
 * direction and distance code. IsTreasuryRange and GetUseTreasuryItem later read that kept item,
 * and the lazily created Instance exists only to reach getDirect.
 */
using System;

public class Treasury
{
	/// <summary>
	/// Raised with the item's refid when a treasure map is used on its own map, before the position
	/// check.
	/// </summary>
	public static event Action<int> OnEventUseTreasury;
	// 对策划配置的消息进行响应
	public static void OnTreasury (System.IntPtr obj)
	{
		// 藏宝点效果类型
		Proto.TreasuryMessage.Type type = Proto.TreasuryMessage.get_type (obj);
		
		// 藏宝点效果类型，以及引用ID等
		IntPtr details = Proto.TreasuryMessage.get_details (obj);
		// Each effect type shows a prompt or a chat line. A message whose map, item, monster,
		// quest or book has no reference shows nothing.
		switch (type) {
		case Proto.TreasuryMessage.Type.dungeon: //发现副本：XXX（副本名称）
			{
				string name = Proto.TreasuryMessage.Details.get_name (details);
				int mapRefId = Proto.TreasuryMessage.Details.get_map_id (details);
				MapReference refe = Global.mapr_mgr.GetReference (mapRefId);
				if (refe == null) {
					break;
				}
				// The prompt shows the message's own name and the map reference's name.
				GameMessgeUI.ShowPromptRoll (string.Format (Global.config.client_strings.TreasuryEnterDungeon, name, refe.Name), true);
				break;
			}
		case Proto.TreasuryMessage.Type.dungeon_door://发现副本入口：XXX（副本名称）-YYY（地图名称）
			{
				int mapRefId = Proto.TreasuryMessage.Details.get_map_id (details);
				string name = Proto.TreasuryMessage.Details.get_name (details);
				int dungeonmap = Proto.TreasuryMessage.Details.get_dungeon_map_id (details);
			
				MapReference refe = Global.mapr_mgr.GetReference (mapRefId);
				MapReference refemap = Global.mapr_mgr.GetReference (dungeonmap);
				// Both map ids must resolve, but only the dungeon map's name is shown.
				if (refemap == null || refe == null) {
					break;
				}
			
				GameMessgeUI.ShowPromptRoll (string.Format (Global.config.client_strings.TreasurySpawnDungeonDoor, name, refemap.Name), true);	
				break;
			}
		case Proto.TreasuryMessage.Type.item://得到稀有道具：XXXX
			{
				int itemId = Proto.TreasuryMessage.Details.get_item_id (details);
				ItemReference item = Global.item_mgr.GetReference (itemId);
				// The item name is coloured by its quality.
				if (item != null) {
					GameMessgeUI.ShowPrompt (string.Format (Global.config.client_strings.TreasuryGetRareReward, 
					                                        ItemReference.GetColorByQulityEn (item.Quality, item.Name)));
				}
				break;
			}
		case Proto.TreasuryMessage.Type.monster://召唤了XXXX
			{
				int monsterId = Proto.TreasuryMessage.Details.get_monster_id (details);
				RoleReference refenence = Global.role_mgr.GetReference (monsterId);
				if (refenence == null) {
					break;
				}
				GameMessgeUI.ShowPrompt (string.Format (Global.config.client_strings.TreasuryCallNormalMonstor, refenence.Name));
				break;
			}
		case Proto.TreasuryMessage.Type.quest://启动任务
			{
				int questid = Proto.TreasuryMessage.Details.get_quest_id (details);
				QuestReference quest = Global.quest_mgr.GetReference (questid);
				if (quest == null) {
					// Returning here has the same effect as break, since nothing follows the
					// switch.
					return;
				}
				Chat.AddChatSystemMsg (string.Format (Global.config.client_strings.TreasuryAccepQuest, quest.Name));
				break;
			}
		case Proto.TreasuryMessage.Type.effect://功能效果
			{
				int funcid = Proto.TreasuryMessage.Details.get_func_id (details);
				int funcparam = Proto.TreasuryMessage.Details.get_func_param (details);
			
				// Only func ids 9, 10, 23, 28, 30, 32 and 33 have a visible effect; any other id
				// is ignored.
				switch (funcid) {
				case 9:
					GameMessgeUI.ShowPrompt (ErrorCodes.BAG_EXTEND_SUCCESS);
					break;
				case 10:
					GameMessgeUI.ShowPrompt (ErrorCodes.STORE_EXTEND_SUCESS);
					break;
				case 28:
					GameMessgeUI.ShowPrompt (string.Format (ErrorCodes.GetText (ErrorCodes.SKILL_ADD_SUCESS), funcparam));
					break;
				case 23:
					// The soul window opens only when that function is unlocked.
					if (FuncOpenDefine.IsOpen (FuncOpenDefine.Func.SOUL)) {
						SoulUI.OpenSoulUI ();
					}
					break;
				case 30:
					ItemReference item = Global.item_mgr.GetReference (funcparam);
					if (item == null) {
						break;
					}
					// ': {0}' is appended to the localized reward text and then filled with the
					// coloured item name; the sky book case below does the same.
					GameMessgeUI.ShowPrompt (string.Format (ErrorCodes.GetText(ErrorCodes.COMMON_REWARD) + ": {0}",
					                                        ItemReference.GetColorByQulityEn (item.Quality, item.Name)));
					break;
				case 32:
					SkyBookReference book = Global.skybook_mgr.GetReference (funcparam);
					if (book == null) {
						break;
					}
					GameMessgeUI.ShowPrompt (string.Format (ErrorCodes.GetText (ErrorCodes.COMMON_REWARD) + ": {0}",
						ItemReference.GetColorByQulityEn(book.Quality,book.Name)));
					break;
				case 33:
					GameMessgeUI.ShowPrompt (string.Format (ErrorCodes.GetText (ErrorCodes.HORSE_ADVANCE_LUCKY), funcparam));
					break;
				default:
					break;
				}
				break;
			}
		default:
			break;
		}
	}

	/// <summary>
	/// Created on first Instance access.
	/// </summary>
	private static Treasury instance_ = null;
	/// <summary>
	/// Distance in map units that splits near and far hints.
	/// </summary>
	private const int NEAR_DISTANCE = 16;
	private static ClientItem _useTreasuryItem = null; // 藏宝图道具
	public static Treasury Instance {
		get {
			if (instance_ == null) {
				instance_ = new Treasury();
			}
			return Treasury.instance_;
		}
	}

	/// <summary>
	/// Null until UseTreasuryItem has seen a treasure map item.
	/// </summary>
	public static ClientItem GetUseTreasuryItem ()
	{
		return _useTreasuryItem;
	}

	//检查现在位置是否 在藏宝图的范围内
	public static bool IsTreasuryRange ()
	{
		// Each use condition gives a map id p1, a centre (p2, p3) and a half-width p4. The range
		// is an axis-aligned square with inclusive edges, so centre (100, 200) with p4 5 accepts X
		// 95 to 105 and Z 195 to 205. One matching entry is enough.
		if (_useTreasuryItem == null) {
			return false;
		}

		ItemUseConditionConfig[] ors = _useTreasuryItem.reference.UseConditionOr;
		if (ors == null) {
			return false;
		}

		float myX = MainPlayer.Instance.X;
		float myZ = MainPlayer.Instance.Z;
		
		for(int i = 0; i < ors.Length; ++i)
		{
			if(World.currentMapRefid != _useTreasuryItem.reference.UseConditionOr[i].p1)
			{
				continue;
			}

			float tarX = _useTreasuryItem.reference.UseConditionOr[i].p2;
			float tarZ = _useTreasuryItem.reference.UseConditionOr[i].p3;
			float range = _useTreasuryItem.reference.UseConditionOr[i].p4;
			
			float maxX = tarX + range;
			float minX = tarX - range;
			
			float maxZ = tarZ + range;
			float minZ = tarZ - range;

			if(myX <= maxX && myX >= minX && myZ <= maxZ && myZ >= minZ)
			{
				return true;
			}
		}

		return false;
	}
	
	//使用藏宝图
	public static int UseTreasuryItem (ClientItem ci)
	{
		// Conditions are tried in order, and the first whose map matches ends the call with
		// CaculatePos's code. ITEM_NOT_IS_MAP comes back only when no entry's map matches; an item
		// that is not a treasure map, or has no conditions, gives NONE.
		int errorCode = ErrorCodes.NONE;

		ItemUseConditionConfig[] useConditionOrConfigs = ci.reference.UseConditionOr;
		if(useConditionOrConfigs == null)
		{
			useConditionOrConfigs = ci.reference.UseConditionOr;
		}
		
		if(useConditionOrConfigs != null)
		{
			for(int i = 0; i < useConditionOrConfigs.Length; ++i)
			{
				if(ci.reference.IK3 == ItemKind3.ITEM_CANUSE_TREASURY)	//藏宝图
				{
					// The item is kept even when its map does not match.
					_useTreasuryItem = ci;
					// 不同地图，不可使用
					if(World.currentMapRefid != ci.reference.UseConditionOr[i].p1)
					{
						errorCode = ErrorCodes.ITEM_NOT_IS_MAP;
					}
					else
					{
						if (OnEventUseTreasury != null)
						{
							OnEventUseTreasury(ci.refid);
						}
						float x = MainPlayer.Instance.X;
						float y = MainPlayer.Instance.Z;
						if((errorCode = CaculatePos(x, y, ci.reference.UseConditionOr[i].p2, ci.reference.UseConditionOr[i].p3,
						                            ci.reference.UseConditionOr[i].p4, ci.reference.Comment)) != ErrorCodes.NONE)
						{
							return errorCode;
						}
						errorCode = ErrorCodes.NONE;
						return errorCode;
					}
				}
			}
		}

		return errorCode;
	}


	/**计算当前人的位置跟藏宝目的地的位置根据对比发送通知*/
	
	public static int CaculatePos (float curX, float curZ, float targetX, float targetZ, float r, String text)
	{
		// Returns NONE with no hint inside the same inclusive square IsTreasuryRange checks.
		// Otherwise it measures straight-line distance and picks a direction: from (130, 100) to a
		// target at (100, 100) with r 5, distance 30 is far and the direction is West, giving
		// TREASURY_WEST_FAR.
		bool isFar = false;
		DirectOfRoleType direct;
		int errorCode = ErrorCodes.NONE;
		double length = 0;
		float rightx = targetX + r;
		float leftx = targetX - r;
		
		float topy = targetZ + r;
		float bottomy = targetZ - r;

		//如果当前位置在藏宝目的地的范围内就不弹消息提示
		if (curX <= rightx && curX >= leftx && curZ <= topy && curZ >= bottomy) {
			return errorCode;
		}
		
		double xLength = curX - targetX;
		double yLength = curZ - targetZ;
		
		length = Math.Sqrt (xLength * xLength + yLength * yLength);
		
		direct = Instance.getDirect (curX, curZ, targetX, targetZ);
		
		// isFar starts false, so a distance of exactly NEAR_DISTANCE counts as near.
		if (length < NEAR_DISTANCE)
			isFar = false;
		else if (length > NEAR_DISTANCE)
			isFar = true;
		
		switch (direct) {
		case DirectOfRoleType.NorthEast:	//东北
			if (isFar)
				errorCode = ErrorCodes.TREASURY_EASTNORTH_FAR;
			else
				errorCode = ErrorCodes.TREASURY_EASTNORTH_NEAR;
			break;
		case DirectOfRoleType.NorthWest: 	//西北
			if (isFar)
				errorCode = ErrorCodes.TREASURY_WESTNORTH_FAR;
			else
				errorCode = ErrorCodes.TREASURY_WESTNORTH_NEAR;
			break;
		case DirectOfRoleType.SouthEast: 	//东南
			if (isFar)
				errorCode = ErrorCodes.TREASURY_EASTSOUTH_FAR;
			else
				errorCode = ErrorCodes.TREASURY_EASTSOUTH_NEAR;
			break;
		case DirectOfRoleType.SouthWest: 	//西南
			if (isFar)
				errorCode = ErrorCodes.TREASURY_WESTSOUTH_FAR;
			else
				errorCode = ErrorCodes.TREASURY_WESTSOUTH_NEAR;
			break;
		case DirectOfRoleType.East: 		//东
			
			if (isFar)
				errorCode = ErrorCodes.TREASURY_EAST_FAR;
			else
				errorCode = ErrorCodes.TREASURY_EAST_NEAR;
			break;
		case DirectOfRoleType.West:			//西
			if (isFar)
				errorCode = ErrorCodes.TREASURY_WEST_FAR;
			else
				errorCode = ErrorCodes.TREASURY_WEST_NEAR;
			break;
		case DirectOfRoleType.North:		//北
			if (isFar)
				errorCode = ErrorCodes.TREASURY_NORTH_FAR;
			else
				errorCode = ErrorCodes.TREASURY_NORTH_NEAR;
			break;
		case DirectOfRoleType.South:		//南
			if (isFar)
				errorCode = ErrorCodes.TREASURY_SOUTH_FAR;
			else
				errorCode = ErrorCodes.TREASURY_SOUTH_NEAR;
			break;
		default:
			break;
		}
		// The direction hint is shown for every position outside the square, whatever code was
		// chosen.
		GameMessgeUI.showTreasuryDirect (direct, text);
		return errorCode;
		
	}
	//判断现在人的位置与藏宝方位和距离
	private DirectOfRoleType getDirect (float curX, float curY, float tarX, float tarY)
	{
		// Positive ydis means the player has the larger Z. An xdis within 1.5 either way counts as
		// straight north or south, a ydis within 1.5 as straight east or west. For example, xdis 1
		// or -1 with ydis 5 gives South.
		float xdis = curX - tarX;
		float ydis = curY - tarY;
		
		// The north and south test runs first, so when both offsets are within 1.5 the result is
		// North or South; a ydis of 0 there gives North.
		if (Math.Abs (xdis) <= 1.5) {
			if (ydis > 0)
				return DirectOfRoleType.South;
			else
				return DirectOfRoleType.North;
		} else if (Math.Abs (ydis) <= 1.5) {
			if (xdis > 0)
				return DirectOfRoleType.West;
			else
				return DirectOfRoleType.East;
		} else {
			
			// Off the axes, a negative xdis gives an East result and a negative ydis a North one:
			// xdis -3 with ydis -4 gives NorthEast.
			if (xdis < 0) {
				if (ydis < 0)
					return DirectOfRoleType.NorthEast;
				else
					return DirectOfRoleType.SouthEast;
			} else {
				if (ydis < 0)
					return DirectOfRoleType.NorthWest;
				else
					return DirectOfRoleType.SouthWest;
			}
		}
	}
}

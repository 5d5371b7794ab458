using System;
using System.Collections.Generic;

/// <summary>
/// 主角: the logged-in player's state, filled by the handlers of the server's records, and the
/// requests that the screens send through it.
/// </summary>
public class MainPlayer
{
	public static MainPlayer Instance = new MainPlayer();

	#region 网络 (network)
	#endregion

	#region 启动与平台 (start and platform)
	#endregion

	#region 支付与统计 (pay and statistics)
	#endregion

	#region 宠物 (toys)
	#endregion

	#region 战魂 (souls)
	#endregion

	#region 装备 (equipment)
	// 背包格子的物品变了 (slot, item; null: the slot was emptied)
	public static event Action<int, ClientItem> BagItemChanged;
	// 身上的装备变了 (slot, item)
	public static event Action<int, ClientItem> EquipPropertyChanged;
	// 物品操作的结果 (an ErrorCodes code: enhance success, failure ...)
	public static event Action<int> ItemEffectEvent;
	// 装备转换了 (item, bag type, slot)
	public static event Action<ClientItem, int, int> OnEquipConvertEvent;

	// the handlers of the equipment records, registered when MainPlayer is first used
	static readonly bool equipHandlers = RegisterEquipHandlers();

	public ClientItem[] Bag = new ClientItem[0];
	// 身上的装备: one slot per equipment kind (ItemKind3 0 .. MAX_EQUIP)
	public ClientItem[] Equip = new ClientItem[ItemKind3.MAX_EQUIP + 1];
	public int Level;
	public int Money;	// 铜钱
	public int amount;	// 元宝
	// 完成过的任务: quest id -> times completed
	public readonly Dictionary<int, int> questCompleteCounts = new Dictionary<int, int>();
	readonly Dictionary<int, Action<ClientRole, int, object>> propertyHandlers = new Dictionary<int, Action<ClientRole, int, object>>();

	static bool RegisterEquipHandlers()
	{
		GameConnection.Register(Proto.Msg.Id.BagInfo, r => Instance.ReadBag(r));
		GameConnection.Register(Proto.Msg.Id.ItemSlot, r => Instance.ReadItemSlot(r));
		GameConnection.Register(Proto.Msg.Id.BaseProperty, r => Instance.SetBaseProperty(Proto.BaseProperty.get_type(r), Proto.BaseProperty.get_value(r)));
		GameConnection.Register(Proto.Msg.Id.ItemEffect, r =>
		{
			if (ItemEffectEvent != null)
				ItemEffectEvent(Proto.ItemEffect.get_code(r));
		});
		GameConnection.Register(Proto.Msg.Id.EquipRandomResult, r =>
		{
			int[] values = new int[Proto.EquipRandomResult.value_size(r)];
			for (int i = 0; i < values.Length; i++)
				values[i] = Proto.EquipRandomResult.get_value(r, i);
			if (EquipEnchanceMainUI.instance_ != null)
				EquipEnchanceMainUI.instance_.OnEquipRandomResult(Proto.EquipRandomResult.get_index(r), Proto.EquipRandomResult.get_bag_type(r), values);
		});
		return true;
	}

	/// <summary>
	/// 背包和身上的装备 (at login): the bag gets its size, then each slot listed its item.
	/// </summary>
	void ReadBag(IntPtr bag)
	{
		Bag = new ClientItem[Proto.BagInfo.get_size(bag)];
		Equip = new ClientItem[Equip.Length];
		for (int i = 0; i < Proto.BagInfo.slot_size(bag); i++)
			ReadItemSlot(Proto.BagInfo.get_slot(bag, i));
	}

	/// <summary>
	/// 一个格子的物品: the same item (sn) is updated in place, so a screen holding it sees the change.
	/// </summary>
	void ReadItemSlot(IntPtr slot)
	{
		int index = Proto.ItemSlot.get_index(slot);
		bool worn = Proto.ItemSlot.get_bag_type(slot) == (int)JaldeLio.BagType.BODY_PACKAGE;
		ClientItem[] items = worn ? Equip : Bag;
		ClientItem item = Proto.ItemSlot.has_item(slot) ? ClientItem.Read(Proto.ItemSlot.get_item(slot), items[index]) : null;
		items[index] = item;
		Action<int, ClientItem> changed = worn ? EquipPropertyChanged : BagItemChanged;
		if (changed != null)
			changed(index, item);
	}

	/// <summary>
	/// 属性变化: money is kept here; the handlers registered for the type hear of every change.
	/// </summary>
	void SetBaseProperty(int type, long value)
	{
		if (type == (int)enumProperty.money)
			Money = (int)value;
		Action<ClientRole, int, object> handler;
		if (propertyHandlers.TryGetValue(type, out handler) && handler != null)
			handler(null, type, value);
	}

	public void RegBasePropertyHandler(Action<ClientRole, int, object> handler, int type)
	{
		Action<ClientRole, int, object> old;
		propertyHandlers.TryGetValue(type, out old);
		propertyHandlers[type] = old + handler;
	}

	public void UnregBasePropertyHandler(Action<ClientRole, int, object> handler, int type)
	{
		Action<ClientRole, int, object> old;
		if (propertyHandlers.TryGetValue(type, out old))
			propertyHandlers[type] = old - handler;
	}

	/// <summary>
	/// 身上或背包里有装备
	/// </summary>
	public bool HasEquipBodyOrBag()
	{
		foreach (ClientItem item in Equip)
			if (item != null)
				return true;
		foreach (ClientItem item in Bag)
			if (item != null && item.reference.IK1 == ItemKind1.EQUIP)
				return true;
		return false;
	}

	public int GetQuestCompleteCount(QuestReference quest)
	{
		int count;
		questCompleteCounts.TryGetValue(quest.ID, out count);
		return count;
	}

	public bool AmountIsEnough(int cost)
	{
		return amount >= cost;
	}

	public void PromptMoneyNotEnough()
	{
		GameMessgeUI.ShowPrompt(ErrorCodes.GetText(ErrorCodes.COMMON_NOT_ENOUGH_MONEY));
	}

	/// <summary>
	/// 背包里这种物品的总数
	/// </summary>
	public int BagGetItemCountsByRef(int refId)
	{
		int count = 0;
		foreach (ClientItem item in Bag)
			if (item != null && item.refid == refId)
				count += item.count;
		return count;
	}

	/// <summary>
	/// 凑够count个refId: the bag slots to spend, first slots first; false when the bag holds fewer.
	/// </summary>
	public bool BagGetIndexsByRefid(int refId, int count, out int[] indexs)
	{
		List<int> found = new List<int>();
		for (int i = 0; i < Bag.Length && count > 0; i++)
			if (Bag[i] != null && Bag[i].refid == refId)
			{
				found.Add(i);
				count -= Bag[i].count;
			}
		indexs = found.ToArray();
		return count <= 0;
	}

	/// <summary>
	/// 使用物品: the server checks the use and answers with the item's change.
	/// </summary>
	public int BagUseItem(int index)
	{
		using (var packet = new MsgPacket.BagUseItem(index))
			packet.Send();
		return ErrorCodes.NONE;
	}

	/// <summary>
	/// 可合成: the material makes another item and the bag holds enough for one.
	/// </summary>
	public bool CanCompound(ClientItem item)
	{
		return item.reference.CompoundID != 0 && BagGetItemCountsByRef(item.refid) >= item.reference.CompoundCount;
	}

	// 可分解
	public bool CanDeCompound(ClientItem item)
	{
		return item.reference.DeCompoundID != 0;
	}

	public void SendEquipEnchance(int index, int bagType, int[] itemIndexs)
	{
		using (var packet = new MsgPacket.EquipEnchance(index, bagType, itemIndexs))
			packet.Send();
	}

	public void SendEquipRandomProperty(int index, int bagType, int[] costIndexs)
	{
		using (var packet = new MsgPacket.EquipRandomProperty(index, bagType, costIndexs))
			packet.Send();
	}

	public void SendConfirmEquipRandomProperty(int index, int bagType)
	{
		using (var packet = new MsgPacket.ConfirmEquipRandomProperty(index, bagType))
			packet.Send();
	}

	public void SendQualityLevelUp(int index, int bagType, int[] itemIndexs)
	{
		using (var packet = new MsgPacket.EquipQualityLevelUp(index, bagType, itemIndexs))
			packet.Send();
	}
	#endregion

	#region 经脉 (spiritual pulse)
	#endregion

	#region 好友与商店 (friends and shops)
	// 商店的货品: goods id -> its row, with what the player may still buy
	public Dictionary<int, StoreReference> storeData = new Dictionary<int, StoreReference>();
	// VIP折扣: open, and its rate in ten-thousandths (10000: none)
	public bool vipDiscountOpen;
	public int ibAmountVipSale = 10000;

	public StoreReference GetStoreRef(int storeId)
	{
		StoreReference row;
		storeData.TryGetValue(storeId, out row);
		return row;
	}

	public bool CheckVipDiscountOpen()
	{
		return vipDiscountOpen;
	}

	public int GetIBAmountVipSale()
	{
		return ibAmountVipSale;
	}

	public void BuyStoreItem(int storeId, int count)
	{
		using (var packet = new MsgPacket.BuyStoreItem(storeId, count))
			packet.Send();
	}
	#endregion

	#region 活动 (activities)
	#endregion

	#region 资源与星宿 (assets and stars)
	#endregion
}

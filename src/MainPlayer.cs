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
	/// <summary>
	/// 小助手运营日志: the assistant category the player opened (index: its entry, -1 for the tab).
	/// </summary>
	public void OperateAssistant2Log(int category, int index)
	{
		using (MsgPacket.OperateAssistant2Log log = new MsgPacket.OperateAssistant2Log(category, index))
		{
			log.Send();
		}
	}
	#endregion

	#region 宠物 (toys)
	#endregion

	#region 战魂 (souls)
	#endregion

	#region 装备 (equipment)
	#endregion

	#region 经脉 (spiritual pulse)
	// 灵脉: the layer (SpiritualPulseProxy's Infos index), the level in it, the wash (PulpWashing index)
	public int spiritual_layer;
	public int spiritual_level;
	public int spiritual_washing_id;
	// 服用丹药的加成
	internal PreciousMedicinesProeryty spiritual_add_property = new PreciousMedicinesProeryty();
	// 服用的丹药: the normal ones by quality 0..3, the special ones by item
	readonly int[] spiritual_normal_count = new int[4];
	readonly List<PreciousMedicinesEated> spiritual_special = new List<PreciousMedicinesEated>();
	public event Action SpiritualLayerChanged;
	public event Action SpiritualWashChanged;
	public event Action SpiritualEatedInfoChanged;
	static readonly bool spiritualHandlers = RegisterSpiritualHandlers();

	// 背包: Bag[i] is the item at bag index i (null: empty), the first bagSize slots are open
	public ClientItem[] Bag = new ClientItem[0];
	public int bagSize;
	public static event Action<int, ClientItem> BagItemChanged;
	// 元宝
	public int amount;
	// 铜钱: base property 4, whose handlers hear each change
	int money_;
	public int Money
	{
		get { return money_; }
		set
		{
			int old = money_;
			money_ = value;
			Action<ClientRole, int, object> handlers;
			if (basePropertyHandlers.TryGetValue(4, out handlers) && handlers != null)
				handlers(null, 4, old);
		}
	}
	readonly Dictionary<int, Action<ClientRole, int, object>> basePropertyHandlers = new Dictionary<int, Action<ClientRole, int, object>>();
	// 扩展数据: the types that came, and the callbacks waiting for the others
	readonly HashSet<int> extData = new HashSet<int>();
	readonly Dictionary<int, Action> extDataWaiting = new Dictionary<int, Action>();

	static bool RegisterSpiritualHandlers()
	{
		GameConnection.Register(Proto.Msg.Id.SpiritualPulse, obj => Instance.OnSpiritualPulse(obj));
		return true;
	}

	/// <summary>
	/// 灵脉: the parts the record holds replace the player's and raise their events; the record is
	/// also the extension data of type 2.
	/// </summary>
	void OnSpiritualPulse(IntPtr obj)
	{
		bool layer = Proto.SpiritualPulse.has_level(obj), wash = Proto.SpiritualPulse.has_washing_id(obj), eated = Proto.SpiritualPulse.has_add_property(obj);
		if (layer)
		{
			spiritual_layer = Proto.SpiritualPulse.get_layer(obj);
			spiritual_level = Proto.SpiritualPulse.get_level(obj);
		}
		if (wash)
			spiritual_washing_id = Proto.SpiritualPulse.get_washing_id(obj);
		if (eated)
		{
			spiritual_add_property.SetProperty(Proto.SpiritualPulse.get_add_property(obj));
			for (int q = 0; q < spiritual_normal_count.Length; q++)
				spiritual_normal_count[q] = q < Proto.SpiritualPulse.size_normal_count(obj) ? Proto.SpiritualPulse.get_normal_count(obj, q) : 0;
			spiritual_special.Clear();
			for (int i = 0; i < Proto.SpiritualPulse.size_special(obj); i++)
			{
				IntPtr special = Proto.SpiritualPulse.get_special(obj, i);
				spiritual_special.Add(new PreciousMedicinesEated { need_info = Proto.PreciousMedicinesEated.get_need_info(special), count = Proto.PreciousMedicinesEated.get_count(special) });
			}
		}
		if (layer && SpiritualLayerChanged != null)
			SpiritualLayerChanged();
		if (wash && SpiritualWashChanged != null)
			SpiritualWashChanged();
		if (eated && SpiritualEatedInfoChanged != null)
			SpiritualEatedInfoChanged();
		ExtDataArrived(2);
	}

	/// <summary>
	/// 服用的丹药数
	/// </summary>
	public int SpiritualCount()
	{
		int count = 0;
		foreach (int n in spiritual_normal_count)
			count += n;
		foreach (PreciousMedicinesEated special in spiritual_special)
			count += special.count;
		return count;
	}

	/// <summary>
	/// 服用的普通丹药数, of quality 0..3
	/// </summary>
	public int SpriritualNormalCount(int quality)
	{
		return spiritual_normal_count[quality];
	}

	internal void ForEachSpriritualSpecial(Action<PreciousMedicinesEated> action)
	{
		foreach (PreciousMedicinesEated special in spiritual_special)
			action(special);
	}

	/// <summary>
	/// 灵脉战斗力: the sum of the pulse's stats, the step's base scaled by the wash's rate plus the
	/// medicines' (the info tab's figures); 0 without a step or a wash row.
	/// </summary>
	public int ProcessSpiritualPulseFightValue()
	{
		SpiritualPulseLvUpConfig step = SpiritualPulseProxy.LevelUpConfig(spiritual_layer, spiritual_level);
		PulpWashingConfig wash = SpiritualPulseProxy.QualityInfo(spiritual_washing_id);
		if (step == null || wash == null)
			return 0;
		RolePropertyConfig role = step.RoleProperty[0];
		PreciousMedicinesProeryty p = new PreciousMedicinesProeryty { max_hp = role.max_hp, atk = role.atk, def = role.def, hit = role.hit,
			dodge = role.dodge, crit = role.crit, crit_avoid = role.crit_avoid, wind_atk = role.wind_atk, thunder_atk = role.thunder_atk,
			fire_atk = role.fire_atk, wind_def = role.wind_def, thunder_def = role.thunder_def, fire_def = role.fire_def };
		p = p * (wash.Rate / 10000.0f) + spiritual_add_property;
		return p.max_hp + p.atk + p.def + p.hit + p.dodge + p.crit + p.crit_avoid + p.wind_atk + p.thunder_atk + p.fire_atk
			+ p.wind_def + p.thunder_def + p.fire_def;
	}

	/// <summary>
	/// 归元返还: what giving back every medicine taken returns, each normal one its quality's row of
	/// medicine_recycle_config, each special one its row of special_medicine_recycle_config.
	/// </summary>
	public string SpiritualGuiYuanString()
	{
		List<ItemsConfig> items = new List<ItemsConfig>();
		for (int q = 0; q < spiritual_normal_count.Length; q++)
			AddRecycle(items, SpiritualPulseProxy.config.medicine_recycle_config[q], spiritual_normal_count[q]);
		foreach (PreciousMedicinesEated special in spiritual_special)
			foreach (PreciousMedicinesRecycle row in SpiritualPulseProxy.config.special_medicine_recycle_config)
				if (row.need_info == special.need_info)
					AddRecycle(items, row, special.count);
		return RecycleString(items);
	}

	/// <summary>
	/// 回炉返还: the materials the bag's stack of a normal medicine melts into (its quality's row).
	/// </summary>
	public string SpiritualHuiLuString(ClientItem item)
	{
		List<ItemsConfig> items = new List<ItemsConfig>();
		AddRecycle(items, SpiritualPulseProxy.config.medicine_recycle_config[item.reference.Quality], item.count);
		return RecycleString(items);
	}

	static void AddRecycle(List<ItemsConfig> items, PreciousMedicinesRecycle row, int count)
	{
		foreach (ItemsConfig give in row.items)
		{
			ItemsConfig sum = items.Find(i => i.id == give.id);
			if (sum == null)
				items.Add(sum = new ItemsConfig { id = give.id });
			sum.count += give.count * count;
		}
	}

	// "name xcount", item by item
	static string RecycleString(List<ItemsConfig> items)
	{
		List<string> texts = new List<string>();
		foreach (ItemsConfig item in items)
			if (item.count > 0)
				texts.Add(Global.item_mgr.GetReference(item.id).Name + "x" + item.count);
		return string.Join("、", texts.ToArray());
	}

	public void SpiritualLevelUp() { SendSpiritual(new MsgPacket.SpiritualPulseMsg(Proto.C2SSpiritualPulse.Op.LEVEL_UP)); }
	public void SpiritualQuickLevelUp() { SendSpiritual(new MsgPacket.SpiritualPulseMsg(Proto.C2SSpiritualPulse.Op.QUICK_LEVEL_UP)); }
	public void SpiritualWashing() { SendSpiritual(new MsgPacket.SpiritualPulseMsg(Proto.C2SSpiritualPulse.Op.WASHING)); }
	public void SpiritualPrecious(int index) { SendSpiritual(new MsgPacket.SpiritualPulseMsg(Proto.C2SSpiritualPulse.Op.PRECIOUS, index)); }
	public void SpiritualQuickPrecious(int index) { SendSpiritual(new MsgPacket.SpiritualPulseMsg(Proto.C2SSpiritualPulse.Op.QUICK_PRECIOUS, index)); }
	public void SpiritualEat(int bagIndex) { SendSpiritual(new MsgPacket.SpiritualPulseMsg(Proto.C2SSpiritualPulse.Op.EAT, bagIndex)); }
	public void SpiritualQuickEat(int bagIndex) { SendSpiritual(new MsgPacket.SpiritualPulseMsg(Proto.C2SSpiritualPulse.Op.QUICK_EAT, bagIndex)); }
	public void SpiritualGuiYuan() { SendSpiritual(new MsgPacket.SpiritualPulseMsg(Proto.C2SSpiritualPulse.Op.GUIYUAN)); }
	public void SpiritualHuiLu(int bagIndex) { SendSpiritual(new MsgPacket.SpiritualPulseMsg(Proto.C2SSpiritualPulse.Op.HUILU, bagIndex)); }

	static void SendSpiritual(MsgPacket.SpiritualPulseMsg msg)
	{
		using (msg)
			msg.Send();
	}

	/// <summary>
	/// Calls callback once the extension data of type is here: at once when it came already, else
	/// when it comes (the first wait for a type asks the server for it).
	/// </summary>
	public void TryGetExtData(int type, Action callback)
	{
		Action waiting;
		if (extData.Contains(type))
		{
			callback();
			return;
		}
		if (!extDataWaiting.TryGetValue(type, out waiting))
		{
			using (MsgPacket.ExtDataMsg msg = new MsgPacket.ExtDataMsg(type))
				msg.Send();
		}
		extDataWaiting[type] = waiting + callback;
	}

	void ExtDataArrived(int type)
	{
		Action waiting;
		extData.Add(type);
		if (extDataWaiting.TryGetValue(type, out waiting))
		{
			extDataWaiting.Remove(type);
			waiting();
		}
	}

	/// <summary>
	/// The handler hears each change of base property type (the sender: null, the player has no
	/// ClientRole here), with the old value.
	/// </summary>
	public void RegBasePropertyHandler(Action<ClientRole, int, object> handler, int type)
	{
		Action<ClientRole, int, object> handlers;
		basePropertyHandlers.TryGetValue(type, out handlers);
		basePropertyHandlers[type] = handlers + handler;
	}

	public void UnregBasePropertyHandler(Action<ClientRole, int, object> handler, int type)
	{
		Action<ClientRole, int, object> handlers;
		if (basePropertyHandlers.TryGetValue(type, out handlers))
			basePropertyHandlers[type] = handlers - handler;
	}

	public int BagGetAvailableCount(int refid)
	{
		int count = 0;
		foreach (ClientItem item in Bag)
			if (item != null && item.refid == refid)
				count += item.count;
		return count;
	}

	public bool CheckItemEnough(int refid, int count)
	{
		return BagGetAvailableCount(refid) >= count;
	}

	/// <summary>
	/// 背包已满: no open slot is empty.
	/// </summary>
	public bool CheckBagFull()
	{
		for (int i = 0; i < bagSize; i++)
			if (Bag[i] == null)
				return false;
		return true;
	}

	public bool MoneyIsEnough(int money)
	{
		return Money >= money;
	}

	public bool AmountIsEnough(int cost)
	{
		return amount >= cost;
	}

	/// <summary>
	/// Asks the player to confirm spending cost ingots; callback hears the button.
	/// </summary>
	public void CostAmountReconfirm(int cost, CommonMsgBoxUI.AsyncLoadCallBack callback)
	{
		CommonMsgBoxUI.CreateCommonMsgBox(callback, ErrorCodes.GetText(ErrorCodes.COMMON_PROMPT), ErrorCodes.GetTextFormat(ErrorCodes.GOLD_AMOUNT, cost),
			ErrorCodes.GetText(ErrorCodes.COMMON_OK), ErrorCodes.GetText(ErrorCodes.COMMON_CANCEL));
	}
	#endregion

	#region 好友与商店 (friends and shops)
	#endregion

	#region 活动 (activities)
	#endregion

	#region 资源与星宿 (assets and stars)
	#endregion
}

using System;
using System.Collections.Generic;

/// <summary>
/// 主角: the logged-in player's state, filled by the handlers of the server's records, and the
/// requests that the screens send through it.
/// </summary>
public class MainPlayer
{
	public static MainPlayer Instance = new MainPlayer();

	#region 启动与平台 (start and platform)
	/// <summary>The account and name the server's login answer gives (and Level, in the activities' part).</summary>
	public string Account;
	public string Name;
	DateTime openGameTime;

	/// <summary>The account as the platform knows it (the platform's logout and pay name the player by it).</summary>
	public string GetOriginalAccount()
	{
		return Account;
	}

	/// <summary>开始游戏: the player is in the world from now on, with the main HUD (made once, from its view).</summary>
	public void OperateOpenGame()
	{
		openGameTime = DateTime.Now;
		LOG.Trace("open game: {0}", Name);
		if (MianFaceUI.instance_ == null)
			UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("UI/MianFaceUI"));
	}

	/// <summary>结束游戏: the player leaves the world and its HUD goes; the time played is logged.</summary>
	public void OperateCloseGame()
	{
		LOG.Trace("close game: {0} after {1} s", Name, (int)(DateTime.Now - openGameTime).TotalSeconds);
		if (MianFaceUI.instance_ != null)
			UnityEngine.Object.Destroy(MianFaceUI.instance_.gameObject);
	}

	/// <summary>完成过的任务 from the login answer (quest_complete): quest id -> times completed.</summary>
	public void ReadQuestCompleteCounts(IntPtr login)
	{
		questCompleteCounts.Clear();
		for (int i = 0; i < Proto.LoginResult.size_quest_complete(login); i++)
		{
			IntPtr quest = Proto.LoginResult.get_quest_complete(login, i);
			questCompleteCounts[Proto.LoginResult.QuestCount.get_quest(quest)] = Proto.LoginResult.QuestCount.get_count(quest);
		}
	}
	#endregion

	#region 支付与统计 (pay and statistics)
	/// <summary>The server's order (the answer to GamePL's order request) is paid on the platform.</summary>
	public static void RegisterPay()
	{
		GameConnection.Register(Proto.Msg.Id.StartOrder, r =>
		{
			string[] tokens = new string[Proto.StartOrder.size_tokens(r)];
			for (int i = 0; i < tokens.Length; i++)
				tokens[i] = Proto.StartOrder.get_tokens(r, i);
			GamePL.OnStartOrder(Proto.StartOrder.get_order_id(r), Proto.StartOrder.get_amount(r), tokens.Length > 0 ? tokens : null);
		});
	}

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
	public event Action ToyChanged;
	public event Action ToyAppridChangedEvent;
	public event Action ToyGetNewSkillEvent;
	public event Action<int, int> ToyGetNewSkill;
	public event Action OnAutoAddDeployEvent;
	public event Action<ToyDeploy, int, int, int> OnPracticeChangedToyDeployEvent;
	public event Action<ToyDeploy, int> OnAutoAddChangedToyDeployEvent;

	// 宠物, in display order: sorted as Toy.CompareTo says; the first is the pet that fights (出战),
	// the others are the sub pets that the formation takes
	readonly List<Toy> toys_ = new List<Toy>();
	// 阵法的格子 that are open: one object a slot, updated in place
	readonly List<ToyDeploy> toyDeploys_ = new List<ToyDeploy>();

	/// <summary>
	/// 宠物消息: the pets, their skills and the formation slots the server sends.
	/// </summary>
	public static void RegisterToys()
	{
		GameConnection.Register(Proto.Msg.Id.ToyArray, r => Instance.OnToyArray(r));
		GameConnection.Register(Proto.Msg.Id.ToyDeployArray, r => Instance.OnToyDeployArray(r));
		GameConnection.Register(Proto.Msg.Id.C2SToy_SetToy, r => Instance.OnSetToy(r));
		GameConnection.Register(Proto.Msg.Id.C2SToy_FeedToyResult, r => Instance.OnFeedToyResult(r));
		GameConnection.Register(Proto.Msg.Id.C2SToy_ToySkillLearn, r => Instance.OnToySkillLearn(r));
		GameConnection.Register(Proto.Msg.Id.C2SToy_UpdateToySkills, r => Instance.OnUpdateToySkills(r));
		GameConnection.Register(Proto.Msg.Id.C2SToy_SetDeploy, r => Instance.OnSetToyDeploy(r));
	}

	/// <summary>
	/// 全部宠物 (ToyArray: each pet with its index), the hero's ext data.
	/// </summary>
	public void OnToyArray(IntPtr obj)
	{
		toys_.Clear();
		for (int i = 0; i < Proto.ToyArray.toy_size(obj); i++)
		{
			Toy toy = new Toy();
			toy.index = Proto.ToyArray.get_index(obj, i);
			toy.ReadFromProto(Proto.ToyArray.get_toy(obj, i));
			toys_.Add(toy);
		}
		OnToysChanged();
		ExtDataArrived(Global_Define.XYExtDataType.EXTDATA_HERO);
	}

	/// <summary>
	/// 一只宠物 (SetToy): the pet at index, new or changed; without a pet the index is emptied. A new
	/// pet is put into the formation (OnAutoAddDeployEvent).
	/// </summary>
	public void OnSetToy(IntPtr obj)
	{
		int index = Proto.C2SToy.SetToy.get_index(obj);
		Toy old = GetToy(index);
		Toy toy = null;
		toys_.Remove(old);
		if (Proto.C2SToy.SetToy.has_toy(obj))
		{
			toy = new Toy();
			toy.index = index;
			toy.ReadFromProto(Proto.C2SToy.SetToy.get_toy(obj));
			toys_.Add(toy);
		}
		OnToysChanged();
		if (old != null && toy != null && old.CurretnLeveApprid() != toy.CurretnLeveApprid() && ToyAppridChangedEvent != null)
			ToyAppridChangedEvent();
		if (old == null && toy != null && OnAutoAddDeployEvent != null)
			OnAutoAddDeployEvent();
	}

	/// <summary>
	/// 喂养结果: the fed pet's level and exp; the material pets are gone.
	/// </summary>
	public void OnFeedToyResult(IntPtr obj)
	{
		Toy toy = GetToy(Proto.C2SToy.FeedToyResult.get_toy_index(obj));
		int apprid = toy.CurretnLeveApprid();
		for (int i = 0; i < Proto.C2SToy.FeedToyResult.metrail_toy_indexs_size(obj); i++)
			toys_.Remove(GetToy(Proto.C2SToy.FeedToyResult.get_metrail_toy_indexs(obj, i)));
		toy.level = Proto.C2SToy.FeedToyResult.get_toy_level(obj);
		toy.exp = Proto.C2SToy.FeedToyResult.get_toy_exp(obj);
		OnToysChanged();
		if (toy.CurretnLeveApprid() != apprid && ToyAppridChangedEvent != null)
			ToyAppridChangedEvent();
	}

	/// <summary>
	/// 领悟新技能 with every slot taken: the player picks the slot it replaces (ChangeToySkill).
	/// </summary>
	public void OnToySkillLearn(IntPtr obj)
	{
		if (ToyGetNewSkill != null)
			ToyGetNewSkill(Proto.C2SToy.ToySkillLearn.get_toy_index(obj), Proto.C2SToy.ToySkillLearn.get_toy_skill_id(obj));
	}

	/// <summary>
	/// 宠物的技能 (learned, forgotten, levelled): all three slots anew; a skill the pet had not
	/// raises ToyGetNewSkillEvent.
	/// </summary>
	public void OnUpdateToySkills(IntPtr obj)
	{
		Toy toy = GetToy(Proto.C2SToy.UpdateToySkills.get_toy_index(obj));
		IntPtr skills = Proto.C2SToy.UpdateToySkills.get_skills(obj);
		ToySkill[] skils = new ToySkill[3];
		bool learned = false;
		for (int i = 0; i < Proto.ToySkillArray.skill_size(skills); i++)
		{
			ToySkill skill = skils[Proto.ToySkillArray.get_index(skills, i)] = new ToySkill();
			skill.Read(Proto.ToySkillArray.get_skill(skills, i));
			learned |= !toy.HasSkill(skill.refid);
		}
		toy.skils = skils;
		OnToysChanged();
		if (learned && ToyGetNewSkillEvent != null)
			ToyGetNewSkillEvent();
	}

	void OnToysChanged()
	{
		toys_.Sort();
		if (ToyChanged != null)
			ToyChanged();
	}

	/// <summary>
	/// 阵法 (ToyDeployArray): the open slots.
	/// </summary>
	public void OnToyDeployArray(IntPtr obj)
	{
		for (int i = 0; i < Proto.ToyDeployArray.deploys_size(obj); i++)
		{
			ToyDeploy deploy = ToyDeploy.ReadFromProto(Proto.ToyDeployArray.get_deploys(obj, i));
			if (deploy != null)
				SetToyDeploy(deploy);
		}
	}

	/// <summary>
	/// 阵位的结果 (SetDeploy): its new level and spirit after practice, or the pet now bound to it
	/// (the pet bound there before is unbound).
	/// </summary>
	public void OnSetToyDeploy(IntPtr obj)
	{
		int pos = Proto.C2SToy.SetDeploy.get_pos(obj);
		ToyDeploy deploy = Proto.C2SToy.SetDeploy.has_level(obj) ? ToyDeploy.Create(pos, Proto.C2SToy.SetDeploy.get_level(obj)) : null;
		if (deploy != null)
		{
			deploy.spirit_value = Proto.C2SToy.SetDeploy.get_spirit(obj);
			SetToyDeploy(deploy);
		}
		if (Proto.C2SToy.SetDeploy.has_bind_toy(obj))
		{
			foreach (Toy toy in toys_)
				if (toy.BindDeploy == pos)
					toy.BindDeploy = -1;
			Toy bound = GetToy(Proto.C2SToy.SetDeploy.get_bind_toy(obj));
			if (bound != null)
				bound.BindDeploy = pos;
			if (OnAutoAddChangedToyDeployEvent != null)
				OnAutoAddChangedToyDeployEvent(GetToyDeployByPos(pos), pos);
		}
	}

	// A slot's new state goes into the object held for it, and the levels and spirit it gained to
	// the formation screen; spirit starts again from 0 at each level.
	void SetToyDeploy(ToyDeploy deploy)
	{
		ToyDeploy held = GetToyDeployByPos(deploy.pos);
		if (held == null)
		{
			toyDeploys_.Add(deploy);
			return;
		}
		int spirit = deploy.spirit_value - held.spirit_value;
		for (int level = held.level; level < deploy.level; level++)
			spirit += Global.toy_deploy_property[deploy.pos, level].NextLevelSpirit;
		int leveloffset = deploy.level - held.level;
		held.level = deploy.level;
		held.spirit_value = deploy.spirit_value;
		held.Prop = deploy.Prop;
		if (OnPracticeChangedToyDeployEvent != null)
			OnPracticeChangedToyDeployEvent(held, held.pos, leveloffset, spirit);
	}

	public int DisplayToysCount
	{
		get { return toys_.Count; }
	}

	/// <summary>
	/// The pet shown at page (null past the last).
	/// </summary>
	public Toy GetDisplayToy(int page)
	{
		return page >= 0 && page < toys_.Count ? toys_[page] : null;
	}

	/// <summary>
	/// The page of the pet sn; -1 when no pet shown has it.
	/// </summary>
	public int GetDisplayIndex(long sn)
	{
		return toys_.FindIndex(toy => toy.sn == sn);
	}

	public Toy GetToy(int toyIndex)
	{
		return toys_.Find(toy => toy.index == toyIndex);
	}

	/// <summary>
	/// The pets other than the one that fights, strongest first.
	/// </summary>
	public List<Toy> GetSubToy()
	{
		List<Toy> toys = new List<Toy>(toys_);
		if (toys.Count > 0)
			toys.RemoveAt(0);
		return toys;
	}

	/// <summary>
	/// The open slots for the sub pets, sorted as ToyDeploy.CompareTo says.
	/// </summary>
	public List<ToyDeploy> GetSubToyDeploy()
	{
		List<ToyDeploy> deploys = new List<ToyDeploy>(toyDeploys_);
		deploys.Sort();
		return deploys;
	}

	/// <summary>
	/// The slot at pos (null while it is not open).
	/// </summary>
	public ToyDeploy GetToyDeployByPos(int pos)
	{
		return toyDeploys_.Find(deploy => deploy.pos == pos);
	}

	/// <summary>
	/// The pet bound to slot pos (null: none), and how many are bound there.
	/// </summary>
	public Toy GetToyBindDeploy(int pos, out int amount)
	{
		List<Toy> bound = toys_.FindAll(toy => toy.BindDeploy == pos);
		amount = bound.Count;
		return amount > 0 ? bound[0] : null;
	}

	/// <summary>
	/// The slot's next level (null at the top).
	/// </summary>
	public ToyDeployReference GetNextToyDeployReference(ToyDeploy deploy)
	{
		return Global.toy_deploy_property[deploy.pos, deploy.level + 1];
	}

	public bool IsToyDeployMaxLevel(ToyDeploy deploy)
	{
		return GetNextToyDeployReference(deploy) == null;
	}

	/// <summary>
	/// 喂养: feeds the material pets to pet toyIndex.
	/// </summary>
	public void FeedToy(int toyIndex, int[] materialToyIndexes)
	{
		using (MsgPacket.FeedToyMsg msg = new MsgPacket.FeedToyMsg(toyIndex, materialToyIndexes))
			msg.Send();
	}

	/// <summary>
	/// 元宝喂养: feeds pet toyIndex with ingots (the level's AmountLevelUpCost).
	/// </summary>
	public void AmountFeedToy(int toyIndex)
	{
		FeedToy(toyIndex, new int[0]);
	}

	public void LearnToySkill(int toyIndex, int slot, int skillId)
	{
		using (MsgPacket.ToySkillMsg msg = new MsgPacket.ToySkillMsg(toyIndex, slot))
		{
			msg.SetSkill(skillId);
			msg.Send();
		}
	}

	public void ForgetToySkill(int toyIndex, int slot)
	{
		using (MsgPacket.ToySkillMsg msg = new MsgPacket.ToySkillMsg(toyIndex, slot))
			msg.Send();
	}

	public void ChangeToySkill(int toyIndex, int slot)
	{
		using (MsgPacket.ToySkillDeleteMsg msg = new MsgPacket.ToySkillDeleteMsg(toyIndex, slot))
			msg.Send();
	}

	/// <summary>
	/// 碎片合成宠物 refId.
	/// </summary>
	public void GetNewToy(int refId)
	{
		using (MsgPacket.NewToyMsg msg = new MsgPacket.NewToyMsg(refId))
			msg.Send();
	}

	public void SendToyPracticeDeploy(int pos)
	{
		using (MsgPacket.ToyDeployMsg msg = new MsgPacket.ToyDeployMsg(pos))
			msg.Send();
	}

	public void SendToyOnePracticeDeploy(int pos)
	{
		using (MsgPacket.ToyDeployMsg msg = new MsgPacket.ToyDeployMsg(pos))
		{
			msg.SetOneKey();
			msg.Send();
		}
	}

	public void sendAutoAddToyDeploy(int pos, int toyIndex)
	{
		using (MsgPacket.ToyDeployMsg msg = new MsgPacket.ToyDeployMsg(pos))
		{
			msg.SetBindToy(toyIndex);
			msg.Send();
		}
	}
	#endregion

	#region 战魂 (souls)
	// 战魂: the companions by slot (null where none), the main one's slot (-1: none), the deploy slots
	public Soul[] souls = new Soul[7];
	int mainSoulIndex_ = -1;
	public List<SoulDeploy> soulDeploys = new List<SoulDeploy>();
	// 做过的新手引导 (NoveGuideActionIndex)
	public HashSet<int> guideFlags = new HashSet<int>();
	bool soulMode_;
	CDObject soulCD_ = new CDObject(0);

	// 战魂出战 (true) 或收回 (false)
	public event Action<bool> OnEnterSoul;
	// 战魂变化: the main companion's slot before and after
	public static event Action<int, int> OnSoulChanged;

	/// <summary>
	/// 战魂消息: the companions' records go to their handlers here.
	/// </summary>
	public static void RegisterSouls()
	{
		GameConnection.Register(Proto.Msg.Id.SoulArray, ptr => Instance.OnSoulArray(ptr));
		GameConnection.Register(Proto.Msg.Id.TurnSoul, ptr => Instance.OnTurnSoul(ptr));
	}

	public Soul MainSoul
	{
		get { return mainSoulIndex_ >= 0 ? souls[mainSoulIndex_] : null; }
	}

	/// <summary>
	/// 主战魂在战斗中
	/// </summary>
	public bool IsSoulMode()
	{
		return soulMode_;
	}

	/// <summary>
	/// 战魂冷却: remain is the milliseconds until the main companion may be called again.
	/// </summary>
	public CDObject CDGetSoul()
	{
		return soulCD_;
	}

	public bool IsGuideFlagSet(int flag)
	{
		return guideFlags.Contains(flag);
	}

	public void SendTurnSoul()
	{
		using (MsgPacket.TurnSoul packet = new MsgPacket.TurnSoul())
			packet.Send();
	}

	public void SendEvolutionSoul(int refid, int index)
	{
		using (MsgPacket.EvolutionSoul packet = new MsgPacket.EvolutionSoul())
		{
			packet.SetSoul(refid, index);
			packet.Send();
		}
	}

	public void SendSoulEquipItem(int soulIndex, int bagIndex)
	{
		using (MsgPacket.SoulEquip packet = new MsgPacket.SoulEquip(soulIndex, bagIndex, false))
			packet.Send();
	}

	public void SendSoulUnEquipItem(int soulIndex, int equipIndex)
	{
		using (MsgPacket.SoulEquip packet = new MsgPacket.SoulEquip(soulIndex, equipIndex, true))
			packet.Send();
	}

	/// <summary>
	/// SoulArray: the companions, the main one and the deploy slots (sorted as SoulDeploy sorts;
	/// a slot without a table row is left out).
	/// </summary>
	public void OnSoulArray(IntPtr obj)
	{
		int old = mainSoulIndex_;
		mainSoulIndex_ = Soul.ReadArray(obj, souls);
		soulDeploys.Clear();
		for (int i = 0; i < Proto.SoulArray.deploy_size(obj); i++)
		{
			SoulDeploy deploy = SoulDeploy.ReadFromProto(Proto.SoulArray.get_deploy(obj, i));
			if (deploy != null)
				soulDeploys.Add(deploy);
		}
		soulDeploys.Sort();
		if (OnSoulChanged != null)
			OnSoulChanged(old, mainSoulIndex_);
	}

	/// <summary>
	/// TurnSoul: the main companion went into or out of battle; cd is the seconds until it may be
	/// called again.
	/// </summary>
	public void OnTurnSoul(IntPtr obj)
	{
		soulMode_ = Proto.TurnSoul.get_in_soul(obj);
		soulCD_ = new CDObject(Proto.TurnSoul.get_cd(obj));
		if (OnEnterSoul != null)
			OnEnterSoul(soulMode_);
	}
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

	public ClientItem[] Bag = new ClientItem[0];
	// 身上的装备: one slot per equipment kind (ItemKind3 0 .. MAX_EQUIP)
	public ClientItem[] Equip = new ClientItem[ItemKind3.MAX_EQUIP + 1];
	public int Money;	// 铜钱
	public int amount;	// 元宝
	// 完成过的任务: quest id -> times completed
	public readonly Dictionary<int, int> questCompleteCounts = new Dictionary<int, int>();
	readonly Dictionary<int, Action<ClientRole, int, object>> propertyHandlers = new Dictionary<int, Action<ClientRole, int, object>>();

	/// <summary>
	/// 装备消息: the bag, its slots' changes, the player's property changes, the results of item
	/// operations and the forge's rerolls and converts.
	/// </summary>
	public static void RegisterEquip()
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
		GameConnection.Register(Proto.Msg.Id.EquipConvertResult, r =>
		{
			if (OnEquipConvertEvent != null)
				OnEquipConvertEvent(ClientItem.Read(Proto.EquipConvertResult.get_item(r), null), Proto.EquipConvertResult.get_bag_type(r), Proto.EquipConvertResult.get_index(r));
		});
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
		SetShopProperty(type, value);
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

	public bool CheckItemEnough(int refId, int count)
	{
		return BagGetItemCountsByRef(refId) >= count;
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
	// 背包的格子数 (the bag's slots, as its record gives them)
	public int bagSize
	{
		get { return Bag.Length; }
	}
	// 扩展数据: the types that came, and the callbacks waiting for the others
	readonly HashSet<int> extData = new HashSet<int>();
	readonly Dictionary<int, Action> extDataWaiting = new Dictionary<int, Action>();

	/// <summary>
	/// 灵脉消息: the player's pulse.
	/// </summary>
	public static void RegisterSpiritual()
	{
		GameConnection.Register(Proto.Msg.Id.SpiritualPulse, obj => Instance.OnSpiritualPulse(obj));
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

	public int BagGetAvailableCount(int refid)
	{
		return BagGetItemCountsByRef(refid);
	}

	/// <summary>
	/// 背包已满: no slot is empty.
	/// </summary>
	public bool CheckBagFull()
	{
		return Array.IndexOf(Bag, null) < 0;
	}

	public bool MoneyIsEnough(int money)
	{
		return Money >= money;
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

	// 好友, 黑名单: sn -> player
	public Dictionary<int, ClientRelationMem> Friends = new Dictionary<int, ClientRelationMem>();
	public Dictionary<int, ClientRelationMem> Blacks = new Dictionary<int, ClientRelationMem>();
	bool relationListAsked;
	public static event Action RelationShipChanged;
	// 按名字找玩家的结果 (found, the player)
	public static event Action<bool, ClientRelationMem> FindPlayerInfoBack;

	public int vipLevel;
	public int Camp;

	// 神秘商店的货品 (goods id -> its row), 距关闭和下次开启的时刻 (Global.TimeTick)
	public Dictionary<int, StoreReference> mysteryShopData = new Dictionary<int, StoreReference>();
	uint mysteryShopCloseTime;
	uint mysteryShopNextOpenTime;
	public static event Action AmountChangedEvent;
	public static event Action<int> OnLootStoreEvent;
	public static event Action OnCloseMysteryshop;
	public static event Action OnUpdateMysteryshopEvent;

	/// <summary>
	/// 好友与商店消息: the relation list, the found player, the queried player's companions, the
	/// mystery shop (its window opens on each update) and the purchases.
	/// </summary>
	public static void RegisterFriends()
	{
		GameConnection.Register(Proto.Msg.Id.RelationList, r => Instance.ReadRelationList(r));
		GameConnection.Register(Proto.Msg.Id.FindPlayerResult, r =>
		{
			bool found = Proto.FindPlayerResult.get_found(r);
			if (FindPlayerInfoBack != null)
				FindPlayerInfoBack(found, found ? ClientRelationMem.Read(Proto.FindPlayerResult.get_mem(r)) : null);
		});
		GameConnection.Register(Proto.Msg.Id.MysteryShop, r => Instance.ReadMysteryShop(r));
		MysteryShopUI.Initialize();
		GameConnection.Register(Proto.Msg.Id.QueryPlayerInfoResult, r => QueryPlayer.GetInstance().OnQueryPlayerInfoResult(r));
		GameConnection.Register(Proto.Msg.Id.LootStore, r =>
		{
			int storeId = Proto.LootStore.get_store_id(r);
			StoreReference row = Instance.GetStoreRef(storeId);
			if (row != null)
				row.current_count = Proto.LootStore.get_current_count(r);
			if (OnLootStoreEvent != null)
				OnLootStoreEvent(storeId);
		});
	}

	/// <summary>
	/// 关系列表: asked of the server once; true when the list is here already.
	/// </summary>
	public bool GetReletionList()
	{
		if (relationListAsked)
			return true;
		relationListAsked = true;
		using (var packet = new MsgPacket.GetRelationList())
			packet.Send();
		return false;
	}

	void ReadRelationList(IntPtr list)
	{
		Friends.Clear();
		Blacks.Clear();
		for (int i = 0; i < Proto.RelationList.mem_size(list); i++)
		{
			IntPtr mem = Proto.RelationList.get_mem(list, i);
			(Proto.RelationMem.get_relation(mem) == 128 ? Blacks : Friends)[Proto.RelationMem.get_sn(mem)] = ClientRelationMem.Read(mem);
		}
		if (RelationShipChanged != null)
			RelationShipChanged();
	}

	// relation: 1 好友, 128 黑名单
	public void SendAddRelationMsg(int sn, string name, int relation)
	{
		using (var packet = new MsgPacket.AddRelation(sn, name, relation))
			packet.Send();
	}

	public void SendRemoveRelationMsg(int sn, int relation)
	{
		using (var packet = new MsgPacket.RemoveRelation(sn, relation))
			packet.Send();
	}

	public void FindPlayerInfo(string name)
	{
		using (var packet = new MsgPacket.FindPlayer(name))
			packet.Send();
	}

	/// <summary>
	/// 神秘商店开了 (its goods, from the store table, with what is left to buy) or closed.
	/// </summary>
	void ReadMysteryShop(IntPtr shop)
	{
		if (!Proto.MysteryShop.get_open(shop))
		{
			if (OnCloseMysteryshop != null)
				OnCloseMysteryshop();
			return;
		}
		mysteryShopData.Clear();
		for (int i = 0; i < Proto.MysteryShop.goods_size(shop); i++)
		{
			IntPtr goods = Proto.MysteryShop.get_goods(shop, i);
			StoreReference row = Global.store_mgr.GetReference(Proto.StoreCount.get_store_id(goods));
			if (row == null)
				continue;
			row.current_count = Proto.StoreCount.get_current_count(goods);
			mysteryShopData[row.ID] = storeData[row.ID] = row;
		}
		mysteryShopCloseTime = Global.TimeTick + Proto.MysteryShop.get_close_left(shop);
		mysteryShopNextOpenTime = Global.TimeTick + Proto.MysteryShop.get_next_open_left(shop);
		if (OnUpdateMysteryshopEvent != null)
			OnUpdateMysteryshopEvent();
	}

	public uint MysteryShopCloseLeftTime
	{
		get { return mysteryShopCloseTime > Global.TimeTick ? mysteryShopCloseTime - Global.TimeTick : 0; }
	}

	public uint MysteryShopNextOpenLeftTime
	{
		get { return mysteryShopNextOpenTime > Global.TimeTick ? mysteryShopNextOpenTime - Global.TimeTick : 0; }
	}

	/// <summary>
	/// A method of that name already listens to the mystery shop's updates.
	/// </summary>
	public static bool hasOnUpdateMysteryShopEvent(string method)
	{
		if (OnUpdateMysteryshopEvent != null)
			foreach (Delegate d in OnUpdateMysteryshopEvent.GetInvocationList())
				if (d.Method.Name == method)
					return true;
		return false;
	}

	/// <summary>
	/// 元宝 and the level fund bought, from the player's property changes.
	/// </summary>
	void SetShopProperty(int type, long value)
	{
		if (type == (int)ClientBaseProperty.AMOUNT)
		{
			amount = (int)value;
			if (AmountChangedEvent != null)
				AmountChangedEvent();
		}
		else if (type == (int)ClientBaseProperty.LEVEL_FUND_TYPE)
		{
			levelFundType = (int)value;
			MiscLevelFundProxy.currentLevelFundInfo = MiscLevelFundProxy.GetLevelFundInfo(levelFundType);
		}
	}
	#endregion

	#region 活动 (activities)
	public int Sn;
	public int Level;

	// 限时累计充值 (充值返利, 1元档)
	public int TLAccumulatePay;
	public int TLAccumulatePayN1;
	// 购买的等级基金类型 (levelFundType.NO_BUY: none), 月卡购买时刻 (as XYTime.ServerTick)
	public int levelFundType;
	public long monthCardBuyDay;
	// 迷宫寻宝: 位置 (0-13), 付费奖励次数
	public int MazePosIndex;
	public int MazePayRewardCount;
	// 帮会祈福
	public int Pray_Count;
	public int Pray_Index;
	// 答题: 当前题目, 累计金钱/经验, 已答题数, 所选答案, 连对数, 答对数
	public int QuestionCurRefid;
	public int QuestionCumMoney;
	public int QuestionCumExp;
	public int QuestionCurCount;
	public int QuestionAnswerId = (int)QuestionMsgConst.INIT_ANSWER_IDX;
	public int QuestionContiuneCount;
	public int QuestionRightCount;
	// 今天进入各活动的次数 (by activity id), 粮车的各种次数 (by ProvenderCountID)
	public readonly Dictionary<int, int> actEnterCounts = new Dictionary<int, int>();
	public readonly Dictionary<int, int> provenderEnterCounts = new Dictionary<int, int>();

	/// <summary>
	/// 活动消息: each C2SActivity record that arrives goes to ActivityData, the activity data sent
	/// after login (ExtData) to its readers.
	/// </summary>
	public static void RegisterActivity()
	{
		GameConnection.Register(Proto.Msg.Id.C2SActivity, ptr => ActivityData.Instance.OnActivity(ptr));
		GameConnection.Register(Proto.Msg.Id.ExtData, ptr => Instance.ReadActivityExtData(ptr));
		GameConnection.Register(Proto.Msg.Id.HolidayActivityContent, ptr => Instance.OnHolidayActivityContent(ptr));
		ActivityUIOpener.Initialize();
	}

	/// <summary>
	/// 登录后的活动数据: every part of the record goes to ActivityData.
	/// </summary>
	public void ReadActivityExtData(IntPtr ext)
	{
		ActivityData data = ActivityData.Instance;
		data.ReadLevelUpGift(ext);
		data.ReadAresTower(ext);
		data.ReadBattleField(ext);
		data.ReadConsumeIngot(ext);
		data.ReadRechargeAwardN1(ext);
		data.ReadFreeTreasureExt(ext);
		data.ReadGroupTerritoryExtData(ext);
		data.ReadSoulLevelUp(ext);
		data.ReadFightVal(ext);
		data.ReadLvUp(ext);
		data.ReadHorseTrain(ext);
		data.ReadEquipVal(ext);
		data.ReadSkyBookVal(ext);
		data.ReadStarPostVal(ext);
		data.ReadWingVal(ext);
		data.ReadLevelFundAward(ext);
		data.ReadMonthCard(ext);
		data.ReadOnlineGift(ext);
		data.ReadRidingAlone(ext);
		data.ReadRoomEscape(ext);
		data.ReadTLLoginGift(ext);
	}

	/// <summary>今天的进入次数 from the login answer: act_enter (activity id -> count), provender_enter (ProvenderCountID -> count).</summary>
	public void ReadEnterCounts(IntPtr login)
	{
		ReadEnterCounts(actEnterCounts, Proto.LoginResult.size_act_enter(login), i => Proto.LoginResult.get_act_enter(login, i));
		ReadEnterCounts(provenderEnterCounts, Proto.LoginResult.size_provender_enter(login), i => Proto.LoginResult.get_provender_enter(login, i));
	}

	static void ReadEnterCounts(Dictionary<int, int> counts, int size, Func<int, IntPtr> get)
	{
		counts.Clear();
		for (int i = 0; i < size; i++)
			counts[Proto.LoginResult.EnterCount.get_id(get(i))] = Proto.LoginResult.EnterCount.get_count(get(i));
	}

	public int GetActEnterCount(int activityId)
	{
		int count;
		return actEnterCounts.TryGetValue(activityId, out count) ? count : 0;
	}

	public int GetProvenderEnterCount(int kind)
	{
		int count;
		return provenderEnterCounts.TryGetValue(kind, out count) ? count : 0;
	}

	/// <summary>
	/// 答题跨天: the day's quiz starts again.
	/// </summary>
	public void QuestionClear()
	{
		QuestionCurRefid = QuestionCumMoney = QuestionCumExp = QuestionCurCount = 0;
		QuestionContiuneCount = QuestionRightCount = 0;
		QuestionAnswerId = (int)QuestionMsgConst.INIT_ANSWER_IDX;
	}

	// 精英副本的完成情况 (EliteDungeon.finished): no screen reads it.
	public void SyncEliteChallege(IntPtr finished) { }

	// The records of these parts carry nothing that a screen reads (their messages are empty).
	public void OnHandleConstAmount(IntPtr ptr) { LOG.Trace("[MainPlayer] 消费VIP"); }
	public void OnHandleSoulTemple(IntPtr ptr) { LOG.Trace("[MainPlayer] 王宫祈福"); }
	public void OnRcvVipTLAwardFlag(IntPtr ptr) { LOG.Trace("[MainPlayer] VIP返利"); }
	public void ReadSinglePayActivtyData(IntPtr ptr) { LOG.Trace("[MainPlayer] 单笔充值"); }
	public void ReadTLPayBackAmountActivtyData(IntPtr ptr) { LOG.Trace("[MainPlayer] 充值返利"); }
	public void ReadCurrentCrossBattleData(IntPtr ptr, int activityId) { LOG.Trace("[MainPlayer] 跨服活动 {0}", activityId); }
	public void ReadLuckRedEnvelope(IntPtr ptr) { LOG.Trace("[MainPlayer] 红包"); }
	public void OnHandleBlessTemple(IntPtr ptr) { LOG.Trace("[MainPlayer] 祈福活动"); }

	public int FightValue;
	// 职业 (RoleOccupation: 0 豪杰 .. 3 霓裳)
	public int Occupation;
	// 节日活动面板的各页: null until the server's HolidayActivityContent
	public HolidayActivityPanelData[] holidayActivityPanelData;

	public void StartBattleFieldMatch()
	{
		using (var msg = new MsgPacket.BattleFieldMatchMsg(true))
			msg.Send();
	}

	public void CancelBattleFieldMatch()
	{
		using (var msg = new MsgPacket.BattleFieldMatchMsg(false))
			msg.Send();
	}

	public void RequestHlidayActivityContent()
	{
		using (var msg = new MsgPacket.HolidayActivityRequest())
			msg.Send();
	}

	/// <summary>
	/// 节日活动的内容: kept as the panel's pages (item/count n: award n, 0 when absent), then the
	/// panel opens with them.
	/// </summary>
	public void OnHolidayActivityContent(IntPtr ptr)
	{
		var pages = new HolidayActivityPanelData[Proto.HolidayActivityContent.page_size(ptr)];
		for (int i = 0; i < pages.Length; i++)
		{
			IntPtr p = Proto.HolidayActivityContent.get_page(ptr, i);
			int[] item = new int[4], count = new int[4];
			for (int j = 0; j < 4 && j < Proto.HolidayActivityContent.Page.item_size(p); j++)
				item[j] = Proto.HolidayActivityContent.Page.get_item(p, j);
			for (int j = 0; j < 4 && j < Proto.HolidayActivityContent.Page.count_size(p); j++)
				count[j] = Proto.HolidayActivityContent.Page.get_count(p, j);
			pages[i] = new HolidayActivityPanelData
			{
				name = Proto.HolidayActivityContent.Page.get_name(p),
				content = Proto.HolidayActivityContent.Page.get_content(p),
				time = Proto.HolidayActivityContent.Page.get_time(p),
				item1 = item[0], item2 = item[1], item3 = item[2], item4 = item[3],
				count1 = count[0], count2 = count[1], count3 = count[2], count4 = count[3],
				ActivityType = Proto.HolidayActivityContent.Page.get_activity_type(p),
			};
		}
		holidayActivityPanelData = pages;
		HolidayActivityPanelUI.OpenHolidayActivityPanelUI();
	}
	#endregion

	#region 资源与星宿 (assets and stars)
	// 位置 (on the map's ground plane)
	public float X;
	public float Z;
	// 星宿, by type (StarReference id)
	public readonly Dictionary<int, ClientStars> stars = new Dictionary<int, ClientStars>();
	// 队伍成员, by sn
	public readonly Dictionary<int, TeamMember> teamMembers = new Dictionary<int, TeamMember>();

	/// <summary>
	/// 藏宝图, 星宿与队伍的消息 (registered by GameConnection)
	/// </summary>
	public static void RegisterAssetsHandlers()
	{
		GameConnection.Register(Proto.Msg.Id.TreasuryMessage, Treasury.OnTreasury);
		GameConnection.Register(Proto.Msg.Id.Stars, obj => Instance.OnStars(obj));
		GameConnection.Register(Proto.Msg.Id.Team_MemberInfo, obj => Instance.OnTeamMember(obj));
		GameConnection.Register(Proto.Msg.Id.Team_MemberCurrentInfo, obj => Instance.OnTeamMemberCurrent(obj));
	}

	/// <summary>
	/// 星宿: a star of a type without a StarReference is not kept.
	/// </summary>
	void OnStars(IntPtr obj)
	{
		int type = Proto.Stars.get_type_id(obj);
		ClientStars star;
		if (!stars.TryGetValue(type, out star) && (star = ClientStars.Create(type)) == null)
			return;
		star.ReadFromProto(obj);
		stars[type] = star;
	}

	void OnTeamMember(IntPtr obj)
	{
		TeamMember member = TeamMember.Create(obj);
		teamMembers[member.Sn] = member;
	}

	/// <summary>
	/// 队伍成员的当前状态: for a member not in the team nothing changes.
	/// </summary>
	void OnTeamMemberCurrent(IntPtr obj)
	{
		TeamMember member;
		if (teamMembers.TryGetValue(Proto.Team.MemberCurrentInfo.get_sn(obj), out member))
			member.UpdateMemberData(obj);
	}
	#endregion
}

using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Xunit;

// The equipment forge (enhance, reroll, quality), and the buy dialog, from their entries, with the
// bag as the server's records put it. The test is the server: it reads what the client sends.
public class EquipTests : SceneTest, IDisposable
{
	const int Body = 3, Stone = 2;	// the worn armour's slot; the bag slot of the reroll stones
	readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
	readonly TcpClient server;
	readonly NetworkStream stream;

	public EquipTests()
	{
		Global.LoadConfig();
		MainPlayer.Instance = new MainPlayer { Level = 30, Money = 5000 };
		listener.Start();
		Global.server_item = new ServerItem { Address = "127.0.0.1", Port = (ushort)((IPEndPoint)listener.LocalEndpoint).Port };
		Assert.True(GameConnection.Connect());
		server = listener.AcceptTcpClient();
		stream = server.GetStream();
		FuncOpenDefine.openFuncs.Add(100);
		FuncOpenDefine.openQuests[101] = Global.quest_mgr.GetReference(1);
		// 身上: the armour (sn 7); 背包: a necklace, fashion, reroll and forge stones, a sword, enhance stones
		Send(Proto.Msg.Id.BagInfo, r =>
		{
			Proto.BagInfo.set_size(r, 10);
			Slot(Proto.BagInfo.add_slot(r), 1, Body, 7, 1001, 1, 0, 0x01000005, 0x05000008);
			Slot(Proto.BagInfo.add_slot(r), 0, 0, 8, 1003, 1, 0);
			Slot(Proto.BagInfo.add_slot(r), 0, 1, 9, 1004, 1, 0);
			Slot(Proto.BagInfo.add_slot(r), 0, Stone, 10, 2001, 3, 0);
			Slot(Proto.BagInfo.add_slot(r), 0, 4, 11, 1002, 1, 0);
			Slot(Proto.BagInfo.add_slot(r), 0, 5, 12, 2002, 3, 0);
			Slot(Proto.BagInfo.add_slot(r), 0, 6, 13, 2003, 2, 0);
		});
		TickUntil(() => MainPlayer.Instance.Bag.Length == 10);
	}

	public void Dispose()
	{
		server.Close();
		listener.Stop();
	}

	static void Slot(IntPtr slot, int bag, int index, long sn, int refid, int countOrQuality, int stars, params int[] random)
	{
		Proto.ItemSlot.set_bag_type(slot, bag);
		Proto.ItemSlot.set_index(slot, index);
		IntPtr item = Proto.ItemSlot.get_item(slot);
		Proto.ItemInfo.set_sn(item, sn);
		Proto.ItemInfo.set_refid(item, refid);
		if (refid < 2000)
			Proto.ItemInfo.set_quality(item, countOrQuality);
		Proto.ItemInfo.set_count(item, refid < 2000 ? 1 : countOrQuality);
		Proto.ItemInfo.set_stars(item, stars);
		foreach (int v in random)
			Proto.ItemInfo.add_random_attribute(item, v);
	}

	void Send(Proto.Msg.Id id, Action<IntPtr> fill)
	{
		IntPtr r = Proto.Msg.Create(id);
		fill(r);
		byte[] payload = new byte[Proto.Msg.ByteSize(r)];
		Proto.Msg.Serialize(r, payload, payload.Length);
		Proto.Msg.Free(r);
		byte[] head = new byte[6];
		BinaryPrimitives.WriteUInt32BigEndian(head, (uint)payload.Length);
		BinaryPrimitives.WriteUInt16BigEndian(head.AsSpan(4), (ushort)id);
		stream.Write(head.Concat(payload).ToArray());
	}

	/// <summary>The next request the client sent: its id and what read says of its record.</summary>
	T Received<T>(Proto.Msg.Id id, Func<IntPtr, T> read)
	{
		byte[] head = new byte[6];
		stream.ReadTimeout = 3000;
		stream.ReadExactly(head);
		byte[] payload = new byte[BinaryPrimitives.ReadUInt32BigEndian(head)];
		stream.ReadExactly(payload);
		Assert.Equal(id, (Proto.Msg.Id)BinaryPrimitives.ReadUInt16BigEndian(head.AsSpan(4)));
		IntPtr r = Proto.Msg.Create(id);
		Proto.Msg.Parse(r, payload, payload.Length);
		T seen = read(r);
		Proto.Msg.Free(r);
		return seen;
	}

	bool NothingSent()
	{
		Thread.Sleep(50);
		return server.Available == 0;
	}

	/// <summary>"index bag [items]" of a request on an equipment.</summary>
	static string Op(int index, int bag, IntPtr r, Func<IntPtr, int> size, Func<IntPtr, int, int> get)
	{
		return index + " " + bag + " [" + string.Join(",", Enumerable.Range(0, size(r)).Select(i => get(r, i))) + "]";
	}

	static void TickUntil(Func<bool> done)
	{
		for (int i = 0; i < 300 && !done(); i++)
		{
			Engine.Tick();
			Thread.Sleep(5);
		}
		Assert.True(done());
	}

	static string Prompt()
	{
		return GameObject.Find("GameMessgeUI").GetComponent<GameMessgeUI>().promptLabel.text;
	}

	static void Answer(CommonMsgBoxUI.ClickType click)
	{
		GameObject.Find("CommonMsgBoxUI").SendMessage(click == CommonMsgBoxUI.ClickType.First ? "OnFirstClick" : "OnSecondClick");
		Engine.Tick();
	}

	static readonly string[] tabNames = { EquipEnchanceMainUI.TAB_EQUIP_LEVELUP, EquipEnchanceMainUI.TAB_COMPOSE_EQUIP, EquipEnchanceMainUI.TAB_QUALITY_LEVELUP, EquipEnchanceMainUI.TAB_RANDOM_EQUIP };

	/// <summary>
	/// Opens the forge from its entry, its prefab wired as the scene would have it: four tabs, each
	/// showing its panel, the panels knowing the window.
	/// </summary>
	static EquipEnchanceMainUI OpenForge()
	{
		var prefab = (GameObject)Resources.Load("UI/Window/EquipEnchanceMainUI");
		var ui = prefab.GetComponent<EquipEnchanceMainUI>();
		TabButtonGroup group = ui.tabButtonGroup;
		group.tabs.RemoveAt(4);
		group.panels = new List<GameObject> { ui.enchanceLevelUpUI.gameObject, ui.composeEquipUI.gameObject, ui.qualityLevelUpUI.gameObject, ui.randomPropertyUI.gameObject };
		for (int i = 0; i < 4; i++)
		{
			group.tabs[i].tabName = tabNames[i];
			group.tabs[i].eventReceiver = prefab;
		}
		ui.randomPropertyUI.mainUI = ui.randomPropertySelectUI.mainUI = ui;
		ui.randomPropertyUI.MainWnd = ui.qualityLevelUpUI.MainWnd = prefab;
		ui.randomPropertySelectUI.propertyButtonTl.eventReceiver = ui.randomPropertySelectUI.gameObject;
		ui.randomPropertySelectUI.gameObject.SetActive(false);
		GameObject wnd = EquipEnchanceMainUI.OpenEquipEnchance();
		Engine.Tick();
		return wnd.GetComponent<EquipEnchanceMainUI>();
	}

	static void ClickTab(EquipEnchanceMainUI ui, string tab)
	{
		ui.tabButtonGroup.tabs[Array.IndexOf(tabNames, tab)].SendMessage("OnClick");
		Engine.Tick();
	}

	[Fact]
	public void ForgeOpensOnlyWhenItsFunctionIsOpenAndThePlayerHasGear()
	{
		FuncOpenDefine.openFuncs.Clear();
		Assert.Null(EquipEnchanceMainUI.OpenEquipEnchance());
		Assert.Equal("该功能尚未开启", Prompt());
		FuncOpenDefine.openQuests[100] = Global.quest_mgr.GetReference(2);
		Assert.Null(EquipEnchanceMainUI.OpenEquipEnchance());
		Assert.Equal("完成任务【寻宝之路】后开启装备", Prompt());

		FuncOpenDefine.openFuncs.Add(100);
		MainPlayer.Instance.Equip[Body] = null;
		MainPlayer.Instance.Bag = MainPlayer.Instance.Bag.Where(item => item == null || item.reference.IK1 != ItemKind1.EQUIP).ToArray();
		Assert.Null(EquipEnchanceMainUI.OpenEquipEnchance());
		Assert.Equal("没有可以操作的装备", Prompt());
	}

	[Fact]
	public void ForgeListsWornGearFirstThenTheBagBySlotRankAndGatesItsTabs()
	{
		EquipEnchanceMainUI ui = OpenForge();
		// worn armour; then the bag's sword (rank 2) before the necklace (rank 3); no fashion
		Assert.Equal(new[] { "玄铁战甲", "青锋剑", "碧玉项链" }, ui.itemList.Where(c => c.gameObject.activeSelf).Select(c => c.nameLabel.text));
		Assert.True(ui.itemList[0].Selected);
		Assert.Equal("玄铁战甲", ui.enchanceLevelUpUI.EquipName.text);

		// the quality tab waits for its quest; the reroll tab for level 30
		ClickTab(ui, EquipEnchanceMainUI.TAB_QUALITY_LEVELUP);
		Assert.Equal("完成任务【初入江湖】后开启品质提升", Prompt());
		Assert.Equal(EquipEnchanceMainUI.TAB_EQUIP_LEVELUP, ui.currentTab);
		MainPlayer.Instance.Level = 29;
		ClickTab(ui, EquipEnchanceMainUI.TAB_RANDOM_EQUIP);
		Assert.Equal("30级开启装备洗练", Prompt());
		MainPlayer.Instance.Level = 30;
		MainPlayer.Instance.questCompleteCounts[1] = 1;
		ClickTab(ui, EquipEnchanceMainUI.TAB_QUALITY_LEVELUP);
		Assert.Equal(EquipEnchanceMainUI.TAB_QUALITY_LEVELUP, ui.currentTab);
		Assert.True(ui.qualityLevelUpUI.gameObject.activeSelf && !ui.enchanceLevelUpUI.gameObject.activeSelf);
		// the armour can go up a quality: its cell shows the arrow
		Assert.True(ui.itemList[0].ArrowMark);

		ui.itemList[1].SendMessage("OnClick");
		Assert.Equal("青锋剑", ui.qualityLevelUpUI.EquipName.text);
	}

	[Fact]
	public void EnhancementShowsItsCostSendsTheRequestAndShowsTheResult()
	{
		EquipEnchanceMainUI ui = OpenForge();
		EnchanceLeveUpUI panel = ui.enchanceLevelUpUI;
		Assert.Equal("强化石x1(2)", panel.NeedItem.text);
		Assert.Equal(Color.green, panel.NeedItem.color);
		Assert.Equal("800(5000)", panel.NeedYin.text);
		Assert.Equal("90%", panel.SuccessRate.text);

		panel.SendMessage("OnLevelUp");
		Assert.Equal("3 1 [6]", Received(Proto.Msg.Id.EquipEnchance, r => Op(Proto.EquipEnchance.get_index(r), Proto.EquipEnchance.get_bag_type(r),
			r, Proto.EquipEnchance.item_index_size, Proto.EquipEnchance.get_item_index)));
		Send(Proto.Msg.Id.ItemEffect, r => Proto.ItemEffect.set_code(r, ErrorCodes.ENCH_ENCH_EQUIP_SUCCESS1));
		Send(Proto.Msg.Id.ItemSlot, r => Slot(r, 1, Body, 7, 1001, 1, 1, 0x01000005, 0x05000008));
		TickUntil(() => ui.itemList[0].nameLabel.text == "玄铁战甲+1");
		Assert.Contains(ui.promptLabel.transform.parent.GetComponentsInChildren<UILabel>(true), l => l.text == "强化成功" && l.gameObject.activeSelf);
		Assert.Equal("玄铁战甲+1", panel.EquipName.text);
		Assert.Equal("强化石x2(2)", panel.NeedItem.text);
	}
}

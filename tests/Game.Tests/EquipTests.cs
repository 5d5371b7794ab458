using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using UnityEngine;
using Xunit;

// The equipment forge (enhance, reroll, quality, convert) and the mystery shop's buy dialog, from
// their entries and views, with the bag as the server's records put it. The test is the server: it reads what the client sends.
public class EquipTests : LoopbackTest
{
	const int Body = 3, Stone = 2;	// the worn armour's slot; the bag slot of the reroll stones

	public EquipTests()
	{
		Global.LoadConfig();
		// the operation cooldowns count in the engine's clock, which starts again with each test
		((Dictionary<string, float>)typeof(OperateCD).GetField("lastTimes", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null)).Clear();
		LoginAt(30, false);
		Property((int)enumProperty.money, 5000);
		Connect();
		// 身上: the armour (sn 7); 背包: a necklace, fashion, reroll and forge stones, a sword, enhance stones
		Send(Proto.Msg.Id.BagInfo, r =>
		{
			Records.BagInfo.set_size(r, 10);
			Slot(Records.BagInfo.add_slot(r), 1, Body, 7, 1001, 1, 0, 0x01000005, 0x05000008);
			Slot(Records.BagInfo.add_slot(r), 0, 0, 8, 1003, 1, 0);
			Slot(Records.BagInfo.add_slot(r), 0, 1, 9, 1004, 1, 0);
			Slot(Records.BagInfo.add_slot(r), 0, Stone, 10, 2001, 3, 0);
			Slot(Records.BagInfo.add_slot(r), 0, 4, 11, 1002, 1, 0);
			Slot(Records.BagInfo.add_slot(r), 0, 5, 12, 2002, 3, 0);
			Slot(Records.BagInfo.add_slot(r), 0, 6, 13, 2003, 2, 0);
		});
		TickUntil(() => MainPlayer.Instance.Bag.Length == 10);
	}

	/// <summary>The login answer (the player's level, whether quest 1 is done), then the forge's function opens.</summary>
	static void LoginAt(int level, bool quest1Done)
	{
		Login(r =>
		{
			Records.LoginResult.set_level(r, level);
			IntPtr quest = Records.LoginResult.add_quest_complete(r);
			Records.LoginResult.QuestCount.set_quest(quest, 1);
			Records.LoginResult.QuestCount.set_count(quest, quest1Done ? 1 : 0);
		});
		Deliver(Proto.Msg.Id.FuncOpen, r => Records.FuncOpen.add_func(r, 100));
	}

	static void Slot(IntPtr slot, int bag, int index, long sn, int refid, int countOrQuality, int stars, params int[] random)
	{
		Records.ItemSlot.set_bag_type(slot, bag);
		Records.ItemSlot.set_index(slot, index);
		IntPtr item = Proto.ItemSlot.get_item(slot);
		Records.ItemInfo.set_sn(item, sn);
		Records.ItemInfo.set_refid(item, refid);
		if (refid < 2000)
			Records.ItemInfo.set_quality(item, countOrQuality);
		Records.ItemInfo.set_count(item, refid < 2000 ? 1 : countOrQuality);
		Records.ItemInfo.set_stars(item, stars);
		foreach (int v in random)
			Records.ItemInfo.add_random_attribute(item, v);
	}

	/// <summary>The next request the client sent: its id and what read says of its record.</summary>
	T Received<T>(Proto.Msg.Id id, Func<IntPtr, T> read)
	{
		IntPtr r = Received(id);
		T seen = read(r);
		Proto.Msg.Free(r);
		return seen;
	}

	/// <summary>"index bag [items]" of a request on an equipment.</summary>
	static string Op(int index, int bag, IntPtr r, Func<IntPtr, int> size, Func<IntPtr, int, int> get)
	{
		return index + " " + bag + " [" + string.Join(",", Enumerable.Range(0, size(r)).Select(i => get(r, i))) + "]";
	}

	static void Answer(CommonMsgBoxUI.ClickType click)
	{
		GameObject.Find(click == CommonMsgBoxUI.ClickType.First ? "CommonMsgBoxUI/firstButton" : "CommonMsgBoxUI/secondButton").SendMessage("OnClick");
		Engine.Tick();
	}

	/// <summary>Opens the forge from its entry, as its view makes it.</summary>
	static EquipEnchanceMainUI OpenForge()
	{
		GameObject wnd = EquipEnchanceMainUI.OpenEquipEnchance();
		Engine.Tick();
		return wnd.GetComponent<EquipEnchanceMainUI>();
	}

	/// <summary>The forge shows the prompt text (each prompt is a clone of its prompt label).</summary>
	static bool Prompted(EquipEnchanceMainUI ui, string text)
	{
		return ui.promptLabel.transform.parent.GetComponentsInChildren<UILabel>(true).Any(l => l.text == text && l.gameObject.activeSelf);
	}

	static void ClickTab(EquipEnchanceMainUI ui, string tab)
	{
		ui.tabButtonGroup.tabs.Single(t => t.tabName == tab).SendMessage("OnClick");
		Engine.Tick();
	}

	[Fact]
	public void ForgeOpensOnlyWhenItsFunctionIsOpenAndThePlayerHasGear()
	{
		Login(r => Records.LoginResult.set_level(r, 30));
		Assert.Null(EquipEnchanceMainUI.OpenEquipEnchance());
		Assert.Equal("该功能尚未开启", Prompt());

		Deliver(Proto.Msg.Id.FuncOpen, r => Records.FuncOpen.add_func(r, 100));
		// the armour, the necklace, the fashion and the sword go
		foreach (var (bag, index) in new[] { (1, Body), (0, 0), (0, 1), (0, 4) })
			Send(Proto.Msg.Id.ItemSlot, r => { Records.ItemSlot.set_bag_type(r, bag); Records.ItemSlot.set_index(r, index); });
		TickUntil(() => !MainPlayer.Instance.HasEquipBodyOrBag());
		Assert.Null(EquipEnchanceMainUI.OpenEquipEnchance());
		Assert.Equal("没有可以操作的装备", Prompt());
	}

	[Fact]
	public void ForgeListsWornGearFirstThenTheBagBySlotRankAndGatesItsTabs()
	{
		EquipEnchanceMainUI ui = OpenForge();
		// the first tab's panel shows alone
		Assert.Equal(new[] { true, false, false, false }, ui.tabButtonGroup.panels.Select(p => p.activeSelf));
		// worn armour; then the bag's sword (rank 2) before the necklace (rank 3); no fashion
		Assert.Equal(new[] { "玄铁战甲", "青锋剑", "碧玉项链" }, ui.itemList.Where(c => c.gameObject.activeSelf).Select(c => c.nameLabel.text));
		Assert.True(ui.itemList[0].Selected);
		Assert.Equal("玄铁战甲", ui.enchanceLevelUpUI.EquipName.text);

		// the quality tab waits for its quest; the reroll tab for level 30
		ClickTab(ui, EquipEnchanceMainUI.TAB_QUALITY_LEVELUP);
		Assert.Equal("完成任务【初入江湖】后开启品质提升", Prompt());
		Assert.Equal(EquipEnchanceMainUI.TAB_EQUIP_LEVELUP, ui.currentTab);
		LoginAt(29, false);
		ClickTab(ui, EquipEnchanceMainUI.TAB_RANDOM_EQUIP);
		Assert.Equal("30级开启装备洗练", Prompt());
		LoginAt(30, true);
		ClickTab(ui, EquipEnchanceMainUI.TAB_QUALITY_LEVELUP);
		Assert.Equal(EquipEnchanceMainUI.TAB_QUALITY_LEVELUP, ui.currentTab);
		Assert.True(ui.qualityLevelUpUI.gameObject.activeSelf && !ui.enchanceLevelUpUI.gameObject.activeSelf);
		// the armour can go up a quality: its cell shows the arrow
		Assert.True(ui.itemList[0].ArrowMark);

		ui.itemList[1].SendMessage("OnClick");
		Assert.Equal("青锋剑", ui.qualityLevelUpUI.EquipName.text);

		// opened again on the compose tab, with the armour, a worn soul weapon (kind 12, past the slot ranks,
		// so after the armour) and 17 swords: the compose panel shows the selection; the cells are the paged
		// grid's, the next button shows the 17th in the first cell, previous the first
		ui.qualityLevelUpUI.closeBtn.SendMessage("OnClick");
		Send(Proto.Msg.Id.BagInfo, r =>
		{
			Records.BagInfo.set_size(r, 20);
			Slot(Records.BagInfo.add_slot(r), 1, 1, 40, 6001, 1, 0);
			Slot(Records.BagInfo.add_slot(r), 1, Body, 7, 1001, 1, 0);
			for (int i = 0; i < 17; i++)
				Slot(Records.BagInfo.add_slot(r), 0, i, 20 + i, 1002, 1, 0);
		});
		TickUntil(() => MainPlayer.Instance.Bag.Length == 20);
		EquipEnchanceMainUI.OpenComposeEquipUI();
		Engine.Tick();
		Assert.Equal("玄铁战甲", ui.composeEquipUI.EquipName.text);
		var cells = ui.itemList.Where(c => c.gameObject.activeSelf).ToList();
		Assert.Equal(new[] { "玄铁战甲", "青釭剑", "青锋剑" }, cells.Take(3).Select(c => c.nameLabel.text));
		Assert.All(cells, c => Assert.Same(ui.pageUIGrid.transform, c.transform.parent));
		Assert.Equal(19, cells.Select(c => c.transform.localPosition).Distinct().Count());
		Assert.False(ui.itemTemplate.gameObject.activeSelf);
		ui.transform.Find("nextButton").SendMessage("OnClick");
		Assert.Equal(Vector3.zero, cells[16].transform.localPosition + ui.scrollPanel.transform.localPosition);
		ui.transform.Find("previousButton").SendMessage("OnClick");
		Assert.Equal(Vector3.zero, cells[0].transform.localPosition + ui.scrollPanel.transform.localPosition);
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
		Assert.Equal("3 1 [6]", Received(Proto.Msg.Id.EquipEnchance, r => Op(Records.EquipEnchance.get_index(r), Records.EquipEnchance.get_bag_type(r),
			r, Records.EquipEnchance.item_index_size, Records.EquipEnchance.get_item_index)));
		Send(Proto.Msg.Id.ItemEffect, r => Records.ItemEffect.set_code(r, ErrorCodes.ENCH_ENCH_EQUIP_SUCCESS1));
		Send(Proto.Msg.Id.ItemSlot, r => Slot(r, 1, Body, 7, 1001, 1, 1, 0x01000005, 0x05000008));
		TickUntil(() => ui.itemList[0].nameLabel.text == "玄铁战甲+1");
		Assert.True(Prompted(ui, "强化成功"));
		Assert.Equal("玄铁战甲+1", panel.EquipName.text);
		Assert.Equal("强化石x2(2)", panel.NeedItem.text);
		Assert.Equal("1600(5000)", panel.NeedYin.text);

		// the costs follow the bag and the money
		Send(Proto.Msg.Id.ItemSlot, r => Slot(r, 0, 6, 13, 2003, 1, 0));
		TickUntil(() => panel.NeedItem.text == "强化石x2(1)");
		Assert.Equal(Color.red, panel.NeedItem.color);
		Send(Proto.Msg.Id.BaseProperty, r => { Records.BaseProperty.set_type(r, (int)enumProperty.money); Records.BaseProperty.set_value(r, 100); });
		TickUntil(() => panel.NeedYin.text == "1600(100)");
		Assert.Equal(Color.red, panel.NeedYin.color);
	}

	[Fact]
	public void EnhancementAtTheHighestStarShowsAndPromptsTheMaximumLevel()
	{
		Send(Proto.Msg.Id.ItemSlot, r => Slot(r, 1, Body, 7, 1001, 1, 5));
		TickUntil(() => MainPlayer.Instance.Equip[Body].stars == 5);
		EnchanceLeveUpUI panel = OpenForge().enchanceLevelUpUI;
		Assert.False(panel.costContainer.activeSelf);
		Assert.Equal("已达到最高等级", panel.limitLabel.text);
		panel.SendMessage("OnLevelUp");
		Assert.Equal("已达到最高等级", Prompt());
		Assert.True(NothingSent());
	}

	[Fact]
	public void TheServersConvertResultShowsTheForgesConvertPrompt()
	{
		EquipEnchanceMainUI ui = OpenForge();
		Send(Proto.Msg.Id.EquipConvertResult, r =>
		{
			Records.EquipConvertResult.set_bag_type(r, 1);
			Records.EquipConvertResult.set_index(r, Body);
			Records.ItemInfo.set_sn(Proto.EquipConvertResult.get_item(r), 7);
			Records.ItemInfo.set_refid(Proto.EquipConvertResult.get_item(r), 1001);
		});
		TickUntil(() => Prompted(ui, "转换成功"));
		Assert.True(ui.itemConverEffect.gameObject.activeSelf && ui.itemConverEffectTop.gameObject.activeSelf);
	}

	string RerollRequest()
	{
		return Received(Proto.Msg.Id.EquipRandomProperty, r => Op(Records.EquipRandomProperty.get_index(r), Records.EquipRandomProperty.get_bag_type(r),
			r, Records.EquipRandomProperty.cost_index_size, Records.EquipRandomProperty.get_cost_index));
	}

	void Rolled(int index, params int[] values)
	{
		Send(Proto.Msg.Id.EquipRandomResult, r =>
		{
			Records.EquipRandomResult.set_index(r, index);
			Records.EquipRandomResult.set_bag_type(r, 1);
			foreach (int v in values)
				Records.EquipRandomResult.add_value(r, v);
		});
	}

	[Fact]
	public void RerollShowsTheNewRollOnItsOwnItemAndKeepsIt()
	{
		EquipEnchanceMainUI ui = OpenForge();
		ClickTab(ui, EquipEnchanceMainUI.TAB_RANDOM_EQUIP);
		RandomPropertyUI panel = ui.randomPropertyUI;
		Assert.Equal(new[] { "体质：5", "火焰：8" }, new[] { 0, 1 }.Select(i => panel.PropertyTip[i].text + panel.PropertyValue[i].text));
		// hold 40 at 110%, quality effects 10 + 20, rolled 5 + 8
		Assert.Equal("战斗力：87", panel.FightValue.text);
		Assert.Equal("洗练石x1(3)", panel.NeedItem.text);
		Assert.Equal("1000(5000)", panel.NeedYin.text);

		panel.RandomBtn.SendMessage("OnClick");
		Assert.Equal("3 1 [2]", RerollRequest());
		// a roll of the worn gear's other slot is not this item's
		Rolled(4, 0x01000009);
		Thread.Sleep(50);
		Engine.Tick();
		Assert.False(panel.NewProperty.activeSelf);
		Rolled(Body, 0x05000009, 0x02000004, 0x07000002);
		TickUntil(() => panel.NewProperty.activeSelf);
		// sorted by stat: 力量 2, 火焰 5, 冰霜 7
		Assert.Equal(new[] { "力量：4", "火焰：9", "冰霜：2" }, new[] { 0, 1, 2 }.Select(i => panel.NewPropertyTip[i].text + panel.NewPropertyValue[i].text));
		Assert.Equal("战斗力：89", panel.NewFightValue.text);
		Assert.Equal("[00FF00]↑2", panel.NewFightValueOver.text);

		// leaving the better roll unkept asks first
		ui.itemList[1].SendMessage("OnClick");
		Assert.Equal("洗练出的新属性还未替换，确定放弃吗？", GameObject.Find("CommonMsgBoxUI").GetComponent<CommonMsgBoxUI>().contentLabel.text);
		Answer(CommonMsgBoxUI.ClickType.Second);
		Assert.True(ui.itemList[0].Selected);

		panel.ReplaceAttriBtn.SendMessage("OnClick");
		Assert.Equal("3 1", Received(Proto.Msg.Id.ConfirmEquipRandomProperty, r => Records.ConfirmEquipRandomProperty.get_index(r) + " " + Records.ConfirmEquipRandomProperty.get_bag_type(r)));
	}

	[Fact]
	public void OneKeyRerollRollsUntilTheNewRollHasEveryPickedStat()
	{
		EquipEnchanceMainUI ui = OpenForge();
		ClickTab(ui, EquipEnchanceMainUI.TAB_RANDOM_EQUIP);
		ui.randomPropertyUI.OnOneKeyClick();
		RandomPropertySelectUI picker = ui.randomPropertySelectUI;
		Assert.True(picker.gameObject.activeSelf);
		Assert.Equal(11, picker.PropertyButtons.Count);
		Assert.Equal("物抗", picker.PropertyButtons[10].label.text);
		// at most three: the fourth is refused; one given back makes room
		foreach (int i in new[] { 0, 1, 2, 3, 2, 4 })
			picker.PropertyButtons[i].SendMessage("OnClick");
		Assert.Equal(new[] { 1, 2, 5 }, picker.SelectedButtons.Select(b => b.id));
		Assert.False(picker.PropertyButtons[3].toggled);

		picker.SendMessage("OnOk");
		Assert.False(picker.gameObject.activeSelf);
		Assert.Equal("停止洗练", ui.randomPropertyUI.autoBtnLabel.text);
		Assert.Equal("3 1 [2]", RerollRequest());
		// no 火焰 in it: the next roll 0.8 s later
		Rolled(Body, 0x01000003, 0x02000002, 0x07000001);
		TickUntil(() => ui.randomPropertyUI.IsAutoRandoming);
		Assert.True(NothingSent());
		Engine.Run(0.8f);
		Assert.Equal("3 1 [2]", RerollRequest());
		Rolled(Body, 0x01000006, 0x02000002, 0x05000009);
		TickUntil(() => ui.propertyTipLabel.gameObject.activeSelf);
		Assert.False(ui.auto);
		Assert.Equal("一键洗练", ui.randomPropertyUI.autoBtnLabel.text);
		Assert.Equal("9", ui.randomPropertyUI.NewPropertyValue[2].text);
		Engine.Run(1f);
		Assert.True(NothingSent());
	}

	[Fact]
	public void DuringAOneKeyRerollAnotherItemOrClosingAsksFirstAndCanResume()
	{
		EquipEnchanceMainUI ui = OpenForge();
		ClickTab(ui, EquipEnchanceMainUI.TAB_RANDOM_EQUIP);
		ui.randomPropertyUI.OnOneKeyClick();
		ui.randomPropertySelectUI.PropertyButtons[6].SendMessage("OnClick");
		ui.randomPropertySelectUI.SendMessage("OnOk");
		RerollRequest();
		Rolled(Body, 0x01000003);
		TickUntil(() => ui.randomPropertyUI.IsAutoRandoming);

		ui.itemList[1].SendMessage("OnClick");
		Assert.False(ui.auto);
		Assert.Equal("正在一键洗练，确定停止吗？", GameObject.Find("CommonMsgBoxUI").GetComponent<CommonMsgBoxUI>().contentLabel.text);
		Engine.Run(0.5f);
		Answer(CommonMsgBoxUI.ClickType.Second);
		Assert.True(ui.itemList[0].Selected && ui.auto);
		Assert.Equal("3 1 [2]", RerollRequest());

		ui.randomPropertyUI.CloseBtn.SendMessage("OnClick");
		Assert.Equal("正在一键洗练，确定退出吗？", GameObject.Find("CommonMsgBoxUI").GetComponent<CommonMsgBoxUI>().contentLabel.text);
		Answer(CommonMsgBoxUI.ClickType.First);
		Assert.False(ui.gameObject.activeSelf);
	}

	[Fact]
	public void OneKeyRerollSumsACurrentStatRolledTwiceBeforeComparing()
	{
		Send(Proto.Msg.Id.ItemSlot, r => Slot(r, 1, Body, 7, 1001, 1, 0, 0x01000005, 0x01000004));
		TickUntil(() => MainPlayer.Instance.Equip[Body].randomAttribute[1] == 0x01000004);
		EquipEnchanceMainUI ui = OpenForge();
		ClickTab(ui, EquipEnchanceMainUI.TAB_RANDOM_EQUIP);
		ui.randomPropertyUI.OnOneKeyClick();
		ui.randomPropertySelectUI.PropertyButtons[0].SendMessage("OnClick");
		ui.randomPropertySelectUI.SendMessage("OnOk");
		RerollRequest();
		// 体质 8 is less than the 9 it has: roll on
		Rolled(Body, 0x01000008);
		TickUntil(() => ui.randomPropertyUI.IsAutoRandoming);
		Assert.False(ui.propertyTipLabel.gameObject.activeSelf);
	}

	string QualityRequest()
	{
		return Received(Proto.Msg.Id.EquipQualityLevelUp, r => Op(Records.EquipQualityLevelUp.get_index(r), Records.EquipQualityLevelUp.get_bag_type(r),
			r, Records.EquipQualityLevelUp.item_index_size, Records.EquipQualityLevelUp.get_item_index));
	}

	[Fact]
	public void QualityLevelUpShowsTheNextQualityAndItsCostAndRunsAutomatically()
	{
		LoginAt(30, true);
		EquipEnchanceMainUI ui = OpenForge();
		ClickTab(ui, EquipEnchanceMainUI.TAB_QUALITY_LEVELUP);
		QualityLevelUpUI panel = ui.qualityLevelUpUI;
		Assert.Equal("可提升至[00ff00]绿色[-]品质 [00FF00]↑[-][0096ff]蓝色[-]", panel.QualityLevelUpTip.text);
		// 40 at 110%, 125% next
		Assert.Equal("体质: 44 [00FF00]↑6", panel.holdProperty.text);
		Assert.Equal("力量+20(绿色)", panel.QuiltyProperty[1].text);
		Assert.Equal(Color.gray, panel.QuiltyProperty[2].color);
		Assert.Equal("锻造石x2(3)", panel.NeedItem.text);
		Assert.Equal("1000(5000)", panel.NeedYin.text);

		panel.LevelUpBtn.SendMessage("OnClick");
		Assert.Equal("3 1 [5]", QualityRequest());

		// auto: a request, then one 0.8 s after each answer, until the stones run short
		panel.SendMessage("OnClickAutoEquipQuality");
		Assert.Equal("停止", panel.autoBtnLabel.text);
		Assert.Equal("3 1 [5]", QualityRequest());
		Send(Proto.Msg.Id.ItemSlot, r => Slot(r, 1, Body, 7, 1001, 2, 0, 0x01000005, 0x05000008));
		TickUntil(() => panel.NeedItem.text == "锻造石x3(3)");
		Assert.True(NothingSent());
		Engine.Run(0.8f);
		Assert.Equal("3 1 [5]", QualityRequest());
		Send(Proto.Msg.Id.ItemSlot, r => Slot(r, 0, 5, 12, 2002, 1, 0));
		Send(Proto.Msg.Id.ItemSlot, r => Slot(r, 1, Body, 7, 1001, 3, 0, 0x01000005, 0x05000008));
		TickUntil(() => panel.NeedItem.text == "锻造石x4(1)");
		Engine.Run(1f);
		Assert.True(NothingSent());
		Assert.Equal("自动提升", panel.autoBtnLabel.text);
		Assert.False(ui.auto);
	}

	[Fact]
	public void QualityAtItsCapNamesTheNextItemLevelWhenTheItemConverts()
	{
		LoginAt(30, true);
		Send(Proto.Msg.Id.ItemSlot, r => Slot(r, 1, Body, 7, 1001, 5, 0, 0x01000005, 0x05000008));
		Send(Proto.Msg.Id.ItemSlot, r => Slot(r, 0, 0, 8, 1003, 3, 0));
		TickUntil(() => MainPlayer.Instance.Bag[0].quality == 3 && MainPlayer.Instance.Equip[Body].quality == 5);
		EquipEnchanceMainUI ui = OpenForge();
		ClickTab(ui, EquipEnchanceMainUI.TAB_QUALITY_LEVELUP);
		Assert.Equal("已达到最高品质", ui.qualityLevelUpUI.limitLabel.text);
		// the necklace's last quality is 3, and it converts to the fourth item level
		ui.itemList[2].SendMessage("OnClick");
		Assert.Equal("装备达到4阶后才能继续提升品质", ui.qualityLevelUpUI.limitLabel.text);
		ui.qualityLevelUpUI.LevelUpBtn.SendMessage("OnClick");
		Assert.Equal("装备达到4阶后才能继续提升品质", Prompt());
		Assert.True(NothingSent());
	}

	/// <summary>
	/// Opens the mystery shop from the server's record with one goods (store 102: 锻造石 at 30, left
	/// of it what the record says) and clicks it, which opens the buy dialog.
	/// </summary>
	BuyPropTip OpenBuyDialog(int left)
	{
		Send(Proto.Msg.Id.MysteryShop, r =>
		{
			Records.MysteryShop.set_open(r, true);
			IntPtr goods = Records.MysteryShop.add_goods(r);
			Records.StoreCount.set_store_id(goods, 102);
			Records.StoreCount.set_current_count(goods, left);
		});
		TickUntil(() => GameObject.Find("MysteryShopUI") != null);
		Engine.Tick();
		var shop = GameObject.Find("MysteryShopUI").GetComponent<MysteryShopUI>();
		shop.shopItem.SendMessage("OnClick");
		Engine.Tick();
		return shop.buyPropTip;
	}

	void Left(int count)
	{
		Send(Proto.Msg.Id.LootStore, r => { Records.LootStore.set_store_id(r, 102); Records.LootStore.set_current_count(r, count); });
		TickUntil(() => MainPlayer.Instance.GetStoreRef(102).current_count == count);
	}

	[Fact]
	public void BuyDialogTotalsTheCountWithinTheGoodsLimitAndBuys()
	{
		Login(r => { Records.LoginResult.set_vip_discount_open(r, 1); Records.LoginResult.set_ib_amount_vip_sale(r, 8500); });
		BuyPropTip tip = OpenBuyDialog(5);
		Assert.True(tip.gameObject.activeSelf);
		Assert.Equal("锻造石", tip.nameLabel.text);
		Assert.Equal("30", tip.useGoldLabel.text);
		// 12 is more than the goods' limit of 5: it reads as 5
		tip.input1();
		tip.input2();
		Engine.Tick();
		Assert.Equal("5", tip.input.text);
		Assert.Equal("150", tip.useGoldLabel.text);
		// 85% of 150, rounded up
		Assert.Equal("128", tip.VipSaclePriceLabel.text);
		tip.buy();
		Assert.Equal("102 5", Received(Proto.Msg.Id.BuyStoreItem, r => Records.BuyStoreItem.get_store_id(r) + " " + Records.BuyStoreItem.get_count(r)));
		Assert.False(tip.gameObject.activeSelf);
	}

	[Fact]
	public void BuyDialogRefusesMoreThanIsLeftAndASoldOutGoods()
	{
		BuyPropTip tip = OpenBuyDialog(2);
		tip.input3();
		Engine.Tick();
		tip.buy();
		Assert.Equal("该物品只剩2个", Prompt());
		tip.Close();
		Left(0);
		GameObject.Find("MysteryShopUI").GetComponent<MysteryShopUI>().shopItem.SendMessage("OnClick");
		Engine.Tick();
		tip.buy();
		Assert.Equal("该物品已售罄", Prompt());
		Assert.True(NothingSent());
		Assert.True(tip.gameObject.activeSelf);
	}
}

/*
 * Drives the social and shop UIs from their entry points against a loopback server, asserting both
 * the widgets they show and the exact requests they send back. The constructor logs in at level 20
 * and connects, so every test starts with a player and an open connection. Mem, Bag and Send build
 * the server's records, Received checks each client request in order, and NothingSent shows that a
 * click was refused locally. Pool reads a UI's private row list by reflection, so rows can be
 * checked after the UI builds them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

// Friends, finding a player and viewing their companions, the mystery shop, the level fund, the horn,
// the mail row, the item tip and an award's tip, each from its entry, with the data as the server's
// records set it. The test is the server.
public class FriendsTests : LoopbackTest
{
	public FriendsTests()
	{
		Global.LoadConfig();
		// Clears activity data so that records from an earlier test don't show.
		ActivityData.Clear();
		Login(r => Records.LoginResult.set_level(r, 20));
		Connect();
	}

	static List<T> Pool<T>(object ui, string field)
	{
		// The field must be a non-public instance field declared on the UI's type; otherwise
		// GetField returns null and GetValue throws. ToList gives a new list, so rows the UI adds
		// later are not in it.
		var list = (IEnumerable)ui.GetType().GetField(field, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ui);
		return list.Cast<T>().ToList();
	}

	/// <summary>
	/// Every member gets camp 1, occupation 1 and fight value 1234. Relation 1 is the default, and
	/// 128 puts a member on the block list in the friends test.
	/// </summary>
	static void Mem(IntPtr m, int sn, string name, int level, bool online, int relation = 1)
	{
		Records.RelationMem.set_sn(m, sn);
		Records.RelationMem.set_name(m, name);
		Records.RelationMem.set_level(m, level);
		Records.RelationMem.set_online(m, online);
		Records.RelationMem.set_camp(m, 1);
		Records.RelationMem.set_occupation(m, 1);
		Records.RelationMem.set_fight_value(m, 1234);
		Records.RelationMem.set_relation(m, relation);
	}

	void Bag(params (int refid, int count)[] items)
	{
		// Slot i holds item sn 100 + i at bag index i, so bag[i] in a test is the i-th item given
		// and its index is i.
		Send(Proto.Msg.Id.BagInfo, r =>
		{
			Records.BagInfo.set_size(r, 10);
			for (int i = 0; i < items.Length; i++)
			{
				IntPtr slot = Records.BagInfo.add_slot(r);
				Records.ItemSlot.set_index(slot, i);
				IntPtr item = Proto.ItemSlot.get_item(slot);
				Records.ItemInfo.set_sn(item, 100 + i);
				Records.ItemInfo.set_refid(item, items[i].refid);
				Records.ItemInfo.set_count(item, items[i].count);
			}
		});
		// The bag taking the new size of 10 is the sign that the record has been read.
		TickUntil(() => MainPlayer.Instance.Bag.Length == 10);
	}

	[Fact]
	public void FriendsAndBlockListShowOnlineFirstByLevelAndDeleteWithTheirRelation()
	{
		var ui = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load("UI/FriendsUI"))).GetComponent<FriendsUI>();
		GameObject sub = ui.commonWnd_;
		Engine.Tick();
		// The sub-window starts hidden and opens only when a row is clicked.
		Assert.False(sub.activeSelf);
		// the first open shows the friends list: block list and look-up, no way back to the friends
		Assert.Equal(new[] { true, true, false, true }, new[] { ui.friendPanel_.gameObject, ui.blackButton_.gameObject, ui.friendButton_.gameObject, ui.lookupButton_.gameObject }.Select(o => o.activeSelf));
		Received(Proto.Msg.Id.GetRelationList, r => { });
		Send(Proto.Msg.Id.RelationList, r =>
		{
			Mem(Records.RelationList.add_mem(r), 1, "甲", 40, false);
			Mem(Records.RelationList.add_mem(r), 2, "乙", 25, true);
			Mem(Records.RelationList.add_mem(r), 3, "丙", 30, true);
			Mem(Records.RelationList.add_mem(r), 4, "丁", 50, true, 128);
		});
		// The relation-128 member does not count as a friend, so the wait is for three.
		TickUntil(() => MainPlayer.Instance.Friends.Count == 3);
		var rows = Pool<UIFriendListItem>(ui, "relationList_");
		// Online members come first, ordered by level from high to low (30, then 25). The offline
		// member at level 40 comes last even though its level is higher.
		Assert.Equal(new[] { "丙", "乙", "甲" }, rows.Select(row => row.nameLabel.text));
		// the template stays hidden; the rows are the grid's under the draggable panel, one under another
		Engine.Tick();
		Assert.All(rows, row => Assert.Same(ui.listGrid_.transform, row.transform.parent));
		Assert.Same(ui.friendPanel_.transform, ui.listGrid_.transform.parent);
		// Three distinct y values and a single x value mean the rows are stacked in one column.
		Assert.Equal(3, rows.Select(row => row.transform.localPosition.y).Distinct().Count());
		Assert.Single(rows.Select(row => row.transform.localPosition.x).Distinct());
		Assert.False(ui.listItemObj_.gameObject.activeSelf);
		Assert.Equal(string.Format(ErrorCodes.GetText(ErrorCodes.RELATION_FRIEND_NUMBER), 3), ui.friendNumLabel_.text);

		// rows[1] is the level-25 member with sn 2.
		rows[1].SendMessage("OnClick");
		Assert.True(sub.activeSelf);
		Assert.Equal(string.Format(ErrorCodes.GetText(ErrorCodes.RELATION_IS_DELETE_FRIENDS), "乙"), sub.GetComponent<FriendSubwndMgr>().deleteName_.text);
		sub.SendMessage("OnDeleteFriend");
		// Confirming sends RemoveRelation with that member's sn and relation 1, and closes the
		// sub-window.
		Received(Proto.Msg.Id.RemoveRelation, r => { Proto.RemoveRelation.set_sn(r, 2); Proto.RemoveRelation.set_relation(r, 1); });
		Assert.False(sub.activeSelf);

		ui.blackButton_.SendMessage("OnClick");
		// The block list reuses the pooled rows: only the first one shows, for the single blocked
		// member, and the count label reads 1.
		Assert.Equal(new[] { true, false, false }, rows.Select(row => row.gameObject.activeSelf));
		Assert.Equal(string.Format(ErrorCodes.GetText(ErrorCodes.RELATION_BLACK_NUMBER), 1), ui.friendNumLabel_.text);
		rows[0].SendMessage("OnClick");
		Assert.Equal(ErrorCodes.GetText(ErrorCodes.RELATION_REMOVE_BLACK), sub.GetComponent<FriendSubwndMgr>().remvTitleLabel_.text);
		sub.SendMessage("OnDeleteFriend");
		// Removing from the block list sends the blocked member's sn 4 and relation 128.
		Received(Proto.Msg.Id.RemoveRelation, r => { Proto.RemoveRelation.set_sn(r, 4); Proto.RemoveRelation.set_relation(r, 128); });
	}

	[Fact]
	public void FindPlayerLooksUpShowsTheResultAndBefriends()
	{
		FindPlayerForRelation.ShowDialog();
		Engine.Tick();
		FindPlayerForRelation dlg = FindPlayerForRelation.GetInstance();
		FindPlayerForRelation.SetDlgInfo();
		dlg.InputLabel.text = "乙";
		dlg.SendMessage("OnFindPlayer");
		Received(Proto.Msg.Id.FindPlayer, r => Proto.FindPlayer.set_name(r, "乙"));
		// A result with nothing set means no player was found.
		Send(Proto.Msg.Id.FindPlayerResult, r => { });
		TickUntil(() => dlg.ShowNotFindPlayer.gameObject.activeSelf);
		dlg.SendMessage("OnAddFriend");
		// With no player found, adding a friend sends nothing.
		Assert.True(NothingSent());

		Send(Proto.Msg.Id.FindPlayerResult, r => { Records.FindPlayerResult.set_found(r, true); Mem(Proto.FindPlayerResult.get_mem(r), 2, "乙", 30, true); });
		TickUntil(() => dlg.ShowFindPlayer.activeSelf);
		Assert.False(dlg.ShowNotFindPlayer.gameObject.activeSelf);
		// Camp 1 and occupation 1 from Mem show as the camp name and the MAGE name. The level
		// label is the level followed by the level word.
		Assert.Equal(new[] { "乙", "魏国", RoleOccupation.ToString(RoleOccupation.MAGE), "30" + ErrorCodes.GetText(ErrorCodes.COMMON_LEVEL), ErrorCodes.GetText(ErrorCodes.RELATION_ONLINE) },
			new[] { dlg.Name.text, dlg.Camp.text, dlg.Occupation.text, dlg.Level.text, dlg.OnLine.text });
		dlg.SendMessage("OnAddFriend");
		// Adding sends the found member's sn and name with relation 1.
		Received(Proto.Msg.Id.AddRelation, r => { Proto.AddRelation.set_sn(r, 2); Proto.AddRelation.set_name(r, "乙"); Proto.AddRelation.set_relation(r, 1); });
	}

	[Fact]
	public void MysteryShopOpensOnItsUpdateSortedAndPagedWithCountdownsAndClosesOnItsEvent()
	{
		// the countdowns are read in the second the record arrives (the table loaded before)
		Global.store_mgr.GetReference(101);
		// Waits until the wall clock is early in its second, so that reading 3725 and 90000
		// seconds does not cross a second boundary before the labels are checked.
		while (DateTime.UtcNow.Millisecond > 300)
			Thread.Sleep(10);
		Send(Proto.Msg.Id.MysteryShop, r =>
		{
			Records.MysteryShop.set_open(r, true);
			for (int id = 101; id <= 110; id++)
			{
				IntPtr goods = Records.MysteryShop.add_goods(r);
				Records.StoreCount.set_store_id(goods, id);
				Records.StoreCount.set_current_count(goods, 5);
			}
			Records.MysteryShop.set_close_left(r, 3725);
			Records.MysteryShop.set_next_open_left(r, 90000);
		});
		TickUntil(() => GameObject.Find("MysteryShopUI") != null && GameObject.Find("MysteryShopUI").activeSelf);
		Engine.Tick();
		var ui = GameObject.Find("MysteryShopUI").GetComponent<MysteryShopUI>();
		var items = Pool<ShopItem>(ui, "shopItems");
		// The order comes from the store table, not from the order in which the goods were sent.
		Assert.Equal(new[] { 104, 106, 102, 108, 101, 110, 105, 109, 103, 107 }, items.Select(i => i.storeId));
		// Ten goods make two pages.
		Assert.Equal(2, ui.pageScrollPanel.PageCount);
		// the goods are the paged grid's, each in its own cell; the grid counts the shop's pages
		Assert.All(items, i => Assert.Same(ui.shopList.transform, i.transform.parent));
		Assert.Equal(10, items.Select(i => i.transform.localPosition).Distinct().Count());
		Assert.Equal(2, ui.shopList.GetComponent<PropGrid>().totalPage);
		// On the first page only the right arrow shows; after moving right, only the left one
		// does.
		Assert.False(ui.leftMoveBtn.gameObject.activeSelf);
		Assert.True(ui.rightMoveBtn.gameObject.activeSelf);
		ui.rightMoveBtn.SendMessage("OnClick");
		Assert.True(ui.leftMoveBtn.gameObject.activeSelf);
		Assert.False(ui.rightMoveBtn.gameObject.activeSelf);
		// the next page shows the tenth goods in its first cell, the previous one the first goods
		Assert.Equal(Vector3.zero, items[9].transform.localPosition + ui.pageScrollPanel.transform.localPosition);
		ui.leftMoveBtn.SendMessage("OnClick");
		Assert.Equal(Vector3.zero, items[0].transform.localPosition + ui.pageScrollPanel.transform.localPosition);
		// 3725 seconds is 1 h 2 min 5 s, giving "01:02:05". 90000 seconds is 25 h, and the hours
		// are not wrapped at 24.
		Assert.Equal("01:02:05", ui.closeTimeLabel.text);
		Assert.Equal("25:00:00", ui.nextRefreshTimeLabel.text);

		Send(Proto.Msg.Id.LootStore, r => { Records.LootStore.set_store_id(r, 102); Records.LootStore.set_current_count(r, 2); });
		// The loot record sets goods 102's count to 2, and 102 is items[2] in the sorted order.
		TickUntil(() => items[2].countLabel.text == "2");
		// new goods while the shop is open
		Send(Proto.Msg.Id.MysteryShop, r =>
		{
			Records.MysteryShop.set_open(r, true);
			foreach (int id in new[] { 101, 103 })
				Records.StoreCount.set_store_id(Records.MysteryShop.add_goods(r), id);
		});
		// A later open record that lists only goods 101 and 103 hides every other row, including
		// 102's.
		TickUntil(() => !items[2].gameObject.activeSelf);
		Assert.Equal(new[] { 101, 103 }, items.Where(i => i.gameObject.activeSelf).Select(i => i.storeId));
		// A record with open set to false closes the shop.
		Send(Proto.Msg.Id.MysteryShop, r => Records.MysteryShop.set_open(r, false));
		TickUntil(() => !ui.gameObject.activeSelf);
	}

	[Fact]
	public void LevelFundChecksGoldFirstThenBuysAndClaimsMarkingTheRows()
	{
		// Starts with 300 gold: that amount is refused below, and 600 is accepted.
		Property((int)ClientBaseProperty.AMOUNT, 300);
		LevelFundUI.OpenUI();
		Engine.Tick();
		var ui = GameObject.Find("LevelFundUI").GetComponent<LevelFundUI>();
		var rows = Pool<FundAwardItem>(ui, "fundAwardItemList");
		Assert.Equal(new[] { "kelingqu", "kelingqu", "dengjibuzu" }, rows.Select(r => r.stateSprite.spriteName));
		// the tier and award rows are their grids', each in its own cell; the templates stay hidden
		Engine.Tick();
		var tiers = Pool<FundItem>(ui, "fundItemList");
		Assert.All(tiers, t => Assert.Same(ui.fundUIGrid.transform, t.transform.parent));
		Assert.All(rows, r => Assert.Same(ui.fundAwardUIGrid.transform, r.transform.parent));
		Assert.Equal((tiers.Count, 3), (tiers.Select(t => t.transform.localPosition).Distinct().Count(), rows.Select(r => r.transform.localPosition).Distinct().Count()));
		Assert.False(ui.fundItemTpl.gameObject.activeSelf || ui.fundAwardItemTp.gameObject.activeSelf);
		Assert.Equal("1000", ui.totalGoldLabel.text);
		Assert.Equal(ErrorCodes.GetTextFormat(ErrorCodes.LEVEL_FUND_PROMPT2_LABEL, 10), ui.prompt2Label.text);
		// The gold icon sits 120 units to the right of the total label.
		Assert.Equal(ui.totalGoldLabel.transform.localPosition.x + 120, ui.goldSprite.transform.localPosition.x);
		ui.btnBuy.SendMessage("OnClick");
		Assert.Equal(ErrorCodes.GetText(ErrorCodes.COMMON_ASK_RECHARGE), Prompt());
		// At 300 gold the buy button only asks the player to recharge and sends nothing.
		Assert.True(NothingSent());

		Send(Proto.Msg.Id.BaseProperty, r => { Records.BaseProperty.set_type(r, (int)ClientBaseProperty.AMOUNT); Records.BaseProperty.set_value(r, 600); });
		TickUntil(() => MainPlayer.Instance.amount == 600);
		ui.btnBuy.SendMessage("OnClick");
		// With enough gold, buying asks for confirmation; the message box's first button confirms,
		// and buy 1 is sent.
		GameObject.Find("CommonMsgBoxUI/firstButton").SendMessage("OnClick");
		Received(Proto.Msg.Id.C2SActivity, r => { Proto.C2SActivity.set_subid(r, (int)SubActivity.LEVEL_FUND); Proto.C2SActivity.LevelFund.set_buy(Proto.C2SActivity.get_level_fund(r), 1); });

		Send(Proto.Msg.Id.BaseProperty, r => { Records.BaseProperty.set_type(r, (int)ClientBaseProperty.LEVEL_FUND_TYPE); Records.BaseProperty.set_value(r, 1); });
		// A LEVEL_FUND_TYPE of 1 marks the fund as bought: the buy button gives way to the award
		// button, and the prompt names the tier.
		TickUntil(() => ui.btnAward.activeSelf);
		Assert.False(ui.btnBuy.activeSelf);
		Assert.Equal(ErrorCodes.GetTextFormat(ErrorCodes.LEVEL_FUND_BUY_SUCCESS, "1阶"), Prompt());
		// the award button takes the claims, enabled while one can be claimed
		Assert.True(ui.btnAward.GetComponent<UIImageButton>().isEnabled);
		ui.btnAward.SendMessage("OnClick");
		Received(Proto.Msg.Id.C2SActivity, r => { Proto.C2SActivity.set_subid(r, (int)SubActivity.LEVEL_FUND); Proto.C2SActivity.LevelFund.get_award(Proto.C2SActivity.get_level_fund(r)); });
		// The server's result value 2 marks the first row as claimed.
		Send(Proto.Msg.Id.C2SActivity, r => { Proto.C2SActivity.set_subid(r, (int)SubActivity.LEVEL_FUND); Records.IntArray.add_value(Proto.C2SActivity.LevelFund.get_result(Proto.C2SActivity.get_level_fund(r)), 2); });
		TickUntil(() => rows[0].stateSprite.spriteName == "yilingqu");
		Assert.Equal(new[] { "yilingqu", "kelingqu", "dengjibuzu" }, rows.Select(r => r.stateSprite.spriteName));
		// The result value 6 marks the second row too. With the third row unchanged, the award
		// button is then disabled.
		Send(Proto.Msg.Id.C2SActivity, r => { Proto.C2SActivity.set_subid(r, (int)SubActivity.LEVEL_FUND); Records.IntArray.add_value(Proto.C2SActivity.LevelFund.get_result(Proto.C2SActivity.get_level_fund(r)), 6); });
		TickUntil(() => rows[1].stateSprite.spriteName == "yilingqu");
		Assert.False(ui.btnAward.GetComponent<UIImageButton>().isEnabled);
	}

	[Fact]
	public void MailRowShowsReadStateAndOldDatesInRed()
	{
		var row = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load("UI/MailListItems"))).GetComponent<MailListItems>();
		row.isReaded = false;
		row.mailTitle = "系统邮件";
		// A one-day-old date keeps some green; at nine days old the label turns red with no green.
		row.Times = XYTime.ServerTick - 86400;
		Assert.True(row.mail_normal_Icon_.gameObject.activeSelf);
		Assert.False(row.mail_readed_Icon_.gameObject.activeSelf);
		Assert.True(row.dateLabel.color.g > 0);
		row.isReaded = true;
		row.Times = XYTime.ServerTick - 9 * 86400;
		Assert.False(row.mail_normal_Icon_.gameObject.activeSelf);
		Assert.True(row.mail_readed_Icon_.gameObject.activeSelf);
		Assert.True(row.dateLabel.color.r > 0 && row.dateLabel.color.g == 0);
		// Clicking the row opens the mail and passes its title on.
		row.SendMessage("OnClick");
		Assert.Equal("系统邮件", MailContent.title);
	}

	[Fact]
	public void ItemTipShowsEachKindsActionsAndTheHornOpensTheBroadcast()
	{
		// The four items land in slots 0 to 3 with counts 1, 5, 1 and 1.
		Bag((1001, 1), (2001, 5), (3001, 1), (3003, 1));
		var tip = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load("UI/ItemTipUI"))).GetComponent<ItemTipUI>();
		ClientItem[] bag = MainPlayer.Instance.Bag;
		tip.UpdateItemInfo(bag[0], 0);
		Assert.Equal("玄铁战甲", tip.Name.text);
		Assert.Equal(ErrorCodes.GetText(ErrorCodes.EQUIP_NOT_BIND), tip.Bind.text);
		// The equipment shows no compound button; the stack of five shows one, and no use button.
		Assert.False(tip.BagComoundBtn.activeSelf);
		tip.UpdateItemInfo(bag[1], 1);
		Assert.True(tip.BagComoundBtn.activeSelf);
		Assert.Equal(ErrorCodes.GetText(ErrorCodes.COMPOUND_COMPOUND_LABEL_TEXT), tip.BagCompoundBtnLabel.text);
		Assert.False(tip.UseBtn.activeSelf);
		tip.UpdateItemInfo(bag[2], 2);
		Assert.Equal("飞鸽传书", tip.Type.text);
		Assert.True(tip.UseBtn.activeSelf);
		// Using item 3001 opens the horn window and sends nothing to the server.
		tip.UseBtn.SendMessage("OnClick");
		Engine.Tick();
		Assert.True(InterTrumpetUI.Instance.gameObject.activeSelf);
		Assert.True(NothingSent());
		tip.UpdateItemInfo(bag[3], 3);
		tip.UseBtn.SendMessage("OnClick");
		// Item 3003 is used through the server with its bag index 3, and the tip then closes.
		Received(Proto.Msg.Id.BagUseItem, r => Proto.BagUseItem.set_index(r, 3));
		Assert.False(tip.gameObject.activeSelf);
	}

	[Fact]
	public void HolidayRewardClickShowsThatItemsTipWhichCloses()
	{
		XYCoroutineEngine.Load();
		Send(Proto.Msg.Id.HolidayActivityContent, r =>
		{
			IntPtr page = Records.HolidayActivityContent.add_page(r);
			Records.HolidayActivityContent.Page.add_item(page, 5001);
			Records.HolidayActivityContent.Page.add_count(page, 3);
			Records.HolidayActivityContent.Page.add_item(page, 7002);
			Records.HolidayActivityContent.Page.add_count(page, 1);
		});
		// The panel appears only after the content record has been read.
		TickUntil(() => GameObject.Find("HolidayActivityPanelUI") != null);
		GameObject.Find("HolidayActivityPanelUI/RewardItemsObj/ItemObj0").SendMessage("OnClick");
		var tip = GameObject.Find("ItemTipUI").GetComponent<ItemTipUI>();
		// The tip shows the count of 3 that the page gives for the first reward, and no use
		// button.
		Assert.Equal(("战旗", "收集物", "3", false), (tip.Name.text, tip.Type.text, tip.Count.text, tip.UseBtn.activeInHierarchy));
		tip.SendMessage("OnCloseBtnClick");
		Assert.False(tip.gameObject.activeSelf);
		// The closed tip is reopened for the second reward with the weapon's details.
		GameObject.Find("HolidayActivityPanelUI/RewardItemsObj/ItemObj1").SendMessage("OnClick");
		Assert.Equal(("青龙刀", "武器", true), (tip.Name.text, tip.Type.text, tip.gameObject.activeSelf));
	}

	[Fact]
	public void ViewInfoFindsThePlayerAndShowsTheirCompanionsInTheCarousel()
	{
		var ui = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load("UI/FriendsUI"))).GetComponent<FriendsUI>();
		Engine.Tick();
		Received(Proto.Msg.Id.GetRelationList, r => { });
		ui.lookupButton_.SendMessage("OnClick");
		var sub = ui.commonWnd_.GetComponent<FriendSubwndMgr>();
		sub.input_.text = "乙";
		sub.SendMessage("OnLookPlayerInfo");
		Received(Proto.Msg.Id.FindPlayer, r => Proto.FindPlayer.set_name(r, "乙"));
		Send(Proto.Msg.Id.FindPlayerResult, r => { Records.FindPlayerResult.set_found(r, true); Mem(Proto.FindPlayerResult.get_mem(r), 2, "乙", 30, true); });
		// The found player is queried without another click; waiting for data at the server lets
		// that request be checked.
		TickUntil(() => server.Available > 0);
		Received(Proto.Msg.Id.QueryPlayerInfo, r => Proto.QueryPlayerInfo.set_sn(r, 2));
		Send(Proto.Msg.Id.QueryPlayerInfoResult, r =>
		{
			IntPtr souls = Proto.QueryPlayerInfoResult.get_souls(r);
			// Two souls sit at indexes 1 and 3, each with a normal attack of a tenth of its fight
			// value: 30 and 250.
			foreach (var (index, id, fight) in new[] { (1, 3, 300), (3, 2, 2500) })
			{
				IntPtr s = Records.SoulArray.add_soul(souls);
				Records.SoulData.set_index(s, index);
				Records.SoulData.set_ref_id(s, id);
				Records.SoulData.set_fight_value(s, fight);
				Records.SoulProperty.set_normal_atk(Proto.SoulData.get_property(s), fight / 10);
			}
		});
		TickUntil(() => GameObject.Find("SoulBaseUI") != null);
		var carousel = GameObject.Find("SoulBaseUI").GetComponent<SoulBaseUI>();
		// The fight label sums both souls, 300 + 2500 = 2800. The name and attack shown are those
		// of the index-1 soul: ref 3, with attack 30.
		Assert.Equal(("2800", "张飞", ErrorCodes.GetTextFormat(ErrorCodes.COMMON_PROPERTY_ATT_LABEL, 30)), (carousel.soulfacemainsoulFight.text, carousel.selectsoulname.text, carousel.selectatt.text));
		// Only the first of the five star sprites has color_1.
		Assert.Equal(new[] { true, false, false, false, false }, Array.ConvertAll(carousel.soulstars, s => s.color == UIManager.color_1));
	}
}

using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;
using Xunit;

// The spiritual pulse screen (window 171) from its entry: the server stand-in answers the screen's
// extension data request with the player's pulse, prints what the screen asks and sends the answers
// a test types to it.
public class SpiritualPulseTests : ServerTest
{
	const string Pulse = "SpiritualPulse { layer: 1 level: 1 washing_id: 0 add_property { max_hp: 40 atk: 5 }"
		+ " normal_count: 1 normal_count: 0 normal_count: 0 normal_count: 0 special { need_info: 4201 count: 2 } }";
	SpiritualPulseView view;

	public SpiritualPulseTests()
	{
		if (Global.config == null || Global.config.spiritual_pulse.Infos == null)
			Global.LoadConfig();
		MainPlayer.Instance = new MainPlayer();
	}

	int Requests
	{
		get { return Regex.Matches(Printed, "recv C2SSpiritualPulse").Count; }
	}

	// The player as the server's records set it: the bag's slots (bag index, refid, count), then the
	// blocks (the pulse last, since it opens the screen).
	void Open(string blocks, params int[] bag)
	{
		string scenario = Path.Combine(data, "pulse.txt");
		string slots = string.Concat(Enumerable.Range(0, bag.Length / 3).Select(i => "slot { " + Slot(bag[3 * i], bag[3 * i + 1], bag[3 * i + 2]) + "} "));
		File.WriteAllText(scenario, "BagInfo { size: 6 " + slots + "}\n" + blocks);
		GameServer("-scenario " + scenario + " -login C2SExtData");
		Assert.True(GameConnection.Connect());
		Deliver(Proto.Msg.Id.FuncOpen, r => Records.FuncOpen.add_func(r, 146));

		SpiritualPulseView.OpenView();
		TickUntil(() => SpiritualPulseView.Instance != null);
		view = SpiritualPulseView.Instance;
		AssertPrinted("recv C2SExtData {\n  type: 2\n}");
	}

	// Bag slot index holding count of refid (sn: index + 1), as a record's fields.
	static string Slot(int index, int refid, int count)
	{
		return "index: " + index + " item { sn: " + (index + 1) + " refid: " + refid + " count: " + count + " } ";
	}

	void Answer(string block, Func<bool> arrived)
	{
		TypeToServer(block);
		TickUntil(arrived);
	}

	void Click(string handler)
	{
		view.gameObject.SendMessage(handler);
	}

	// Nothing more reaches the server than the requests counted before.
	void AssertNoneSent(int before)
	{
		Thread.Sleep(100);
		Assert.Equal(before, Requests);
	}

	static CommonMsgBoxUI Box
	{
		get { return GameObject.Find("CommonMsgBoxUI").GetComponent<CommonMsgBoxUI>(); }
	}

	// The box's first button; the box is gone at the end of the frame.
	static void Confirm()
	{
		Box.transform.Find("firstButton").SendMessage("OnClick");
		Engine.Tick();
	}

	[Fact]
	public void TheScreenStaysShutUntilItsFunctionOpens()
	{
		Login(r => { });
		SpiritualPulseView.OpenLevelUpView();
		Assert.Equal("灵脉将在60级开启", Prompt());
		Assert.Null(SpiritualPulseView.Instance);
	}

	[Fact]
	public void InfoShowsTheLayerTheFiresAndTheStatsOfTheStepScaledByTheWashPlusTheMedicines()
	{
		Open(Pulse);

		Assert.True(view.InfoView.activeSelf);
		Assert.False(view.TakeButton.gameObject.activeInHierarchy);
		Assert.True(view.CheckBoxs[0].isChecked);
		Assert.Equal("天璇 1级", view.InfoLevelLabel.text);
		// layer 1 is reached past layer 0, and at its last level both its fires are lit
		Assert.Equal(Enumerable.Range(0, 10).Select(i => i >= 1), view.InfoLevelObjects.Select(o => o.activeSelf));
		Assert.Equal(Enumerable.Range(0, 10).Select(i => i < 2), view.InfoFireObjects.Select(o => o.activeSelf));
		Assert.Equal("[ffffff]白色[-] 加成25", view.InfoQualityLabel.text);
		Assert.Equal("已服用：3/20", view.InfoCountLabel.text);
		// 2500 × 25% + 40; 250 × 25% + 5 truncated; 120 × 25%
		Assert.Equal("[B9774B]生命[-]:665", view.InfoProperty[0].text);
		Assert.Equal("[B9774B]攻击[-]:67", view.InfoProperty[1].text);
		Assert.Equal("[B9774B]防御[-]:30", view.InfoProperty[2].text);
		Assert.Equal("[B9774B]雷防[-]:0", view.InfoProperty[12].text);
		Assert.Equal("762", view.InfoFightValue.text);

		Click("OnHandleHelp");
		Assert.True(view.InfoRuleWindow.activeSelf);
	}

	[Fact]
	public void TierUpShowsTheCostAndTheChangeSendsTheRequestAndTheAnswerRedrawsTheTab()
	{
		Open(Pulse.Replace("layer: 1 level: 1", "layer: 0 level: 0"), 0, 4001, 2);
		SpiritualPulseView.OpenLevelUpView();

		Assert.True(view.LevelupView.activeSelf);
		Assert.Equal("灵脉石 1 ([00ff00]2[-])", view.LevelUpConsumptionLabel.text);
		Assert.Equal("[B9774B]生命[-]:1000[00ff00]↑200", view.LevelUpProperty[0].text);
		Assert.Equal("[B9774B]闪避[-]:10[ff0000]↓2", view.LevelUpProperty[4].text);
		Assert.Equal("[B9774B]防御[-]:50", view.LevelUpProperty[2].text);
		Click("OnHandleLevelUp");
		AssertPrinted("recv C2SSpiritualPulse {\n  op: LEVEL_UP\n}");
		Click("OnHandleQuickLevelUp");
		AssertPrinted("recv C2SSpiritualPulse {\n  op: QUICK_LEVEL_UP\n}");

		// the step and its cost: one stone spent
		Answer("ItemSlot { " + Slot(0, 4001, 1) + "} SpiritualPulse { layer: 0 level: 1 }", () => view.LevelupLevelLable.text == "天枢 1级");
		Assert.Equal("天枢 1级", view.LevelupLevelLable.text);
		Assert.Equal("灵脉石 3 ([ff0000]1[-])", view.LevelUpConsumptionLabel.text);
		// the stones fall short: nothing is asked and nothing is shown
		int before = Requests;
		Click("OnHandleLevelUp");
		AssertNoneSent(before);

		// the last step has no cost: the top is reached
		Answer("SpiritualPulse { layer: 1 level: 1 }", () => view.LevelupLevelLable.text == "天璇 1级");
		Assert.Equal("", view.LevelUpConsumptionLabel.text);
		Assert.Equal("[B9774B]生命[-]:2500", view.LevelUpProperty[0].text);
		Click("OnHandleLevelUp");
		Assert.Equal("已达到最高等级", Prompt());
		AssertNoneSent(before);
	}

	[Fact]
	public void WashShowsTheCostSendsTheRequestWhenTheIngotsCoverItAndTheAnswerShowsTheNewQuality()
	{
		Open("BaseProperty { type: 3 value: 5 }\n" + Pulse);
		SpiritualPulseView.OpenLevelUpView();

		Assert.Equal("10", view.LevelUpMoneyLabel.text);
		Click("OnHandleWash");
		Assert.Equal("元宝不足，请先充值", Prompt());
		AssertNoneSent(0);

		Answer("BaseProperty { type: 3 value: 10 }", () => MainPlayer.Instance.amount == 10);
		Click("OnHandleWash");
		AssertPrinted("recv C2SSpiritualPulse {\n  op: WASHING\n}");
		// 5050 in ten-thousandths shows as a whole 50 percent
		Answer("SpiritualPulse { washing_id: 1 }", () => view.LevelUpMoneyLabel.text == "20");
		Assert.Equal("[00ff00]绿色[-] 加成50", view.LevelUpQualityLabel.text);
		Assert.True(view.LevelUpMoneyLabel.transform.parent.gameObject.activeSelf);
		// at the best quality the wash cost row goes
		Answer("SpiritualPulse { washing_id: 2 }", () => view.LevelUpMoneyLabel.text == "50");
		Assert.Equal("[c800ff]紫色[-] 加成100", view.LevelUpQualityLabel.text);
		Assert.False(view.LevelUpMoneyLabel.transform.parent.gameObject.activeSelf);
	}

	[Fact]
	public void EditionTwoSendsTheWashOnlyOnceThePlayerConfirmsTheCost()
	{
		int edition = Global.edition_type;
		Global.edition_type = 2;
		try
		{
			Open("BaseProperty { type: 3 value: 10 }\n" + Pulse);
			SpiritualPulseView.OpenLevelUpView();
			Click("OnHandleWash");
			AssertNoneSent(0);
			Assert.Equal("10元宝", Box.contentLabel.text);
			Confirm();
			AssertPrinted("recv C2SSpiritualPulse {\n  op: WASHING\n}");
		}
		finally
		{
			Global.edition_type = edition;
		}
	}

	[Fact]
	public void CraftingListsTheRecipesShowsTheCostAndSendsTheChosenOneWhenTheBagAndMoneyAllowIt()
	{
		Open("BaseProperty { type: 4 value: 600 }\n" + Pulse, 0, 4002, 3);
		// past the other tabs, the crafting tab (clicked twice) opens its panel in place of the info and alone reads checked
		Engine.Tick();
		foreach (int tab in new[] { 1, 3, 2, 2 })
			view.CheckBoxs[tab].SendMessage("OnClick");
		Assert.Equal((false, true), (view.InfoView.activeSelf, view.RefinedView.activeSelf));
		Assert.Equal(new[] { false, false, true, false }, view.CheckBoxs.Select(box => box.isChecked));

		SpiritualPulseRefinedItem[] recipes = view.RefinedContainer.GetComponentsInChildren<SpiritualPulseRefinedItem>();
		Assert.Equal(2, recipes.Length);
		Assert.Equal(new[] { true, false }, recipes.Select(r => r.SelectFrame.activeSelf));
		Assert.Equal("炼制培元丹\n生命+40 攻击+5", view.RefinedPropertyDesc.text);
		Assert.Equal("灵草 X2[00ff00] (3)[-]\n铜钱 X[00ff00]500", view.RefinedConsumptionLabel.text);
		Click("OnHandleRefined");
		AssertPrinted("recv C2SSpiritualPulse {\n  op: PRECIOUS\n  index: 0\n}");
		// the result: the herbs and the money spent, the medicine in the bag
		Answer("ItemSlot { " + Slot(0, 4002, 1) + "} ItemSlot { " + Slot(1, 4101, 1) + "} BaseProperty { type: 4 value: 100 }",
			() => view.RefinedConsumptionLabel.text.EndsWith("[ff0000]500"));
		Assert.Equal("灵草 X2[ff0000] (1)[-]\n铜钱 X[ff0000]500", view.RefinedConsumptionLabel.text);
		Assert.Equal(4101, MainPlayer.Instance.Bag[1].refid);

		recipes[1].SendMessage("OnClick");
		Assert.Equal(new[] { false, true }, recipes.Select(r => r.SelectFrame.activeSelf));
		Assert.Equal("炼制固本丹\n生命+80 攻击+10 防御+5", view.RefinedPropertyDesc.text);
		int before = Requests;
		Click("OnHandleQuickRefined");
		AssertNoneSent(before);
		// enough herbs, short of money; then a full bag
		Answer("ItemSlot { " + Slot(0, 4002, 5) + "}", () => view.RefinedConsumptionLabel.text.StartsWith("灵草 X5[00ff00]"));
		Click("OnHandleQuickRefined");
		Assert.Equal("铜钱不足", Prompt());
		Answer("BaseProperty { type: 4 value: 2000 }", () => view.RefinedConsumptionLabel.text.EndsWith("[00ff00]2000"));
		Click("OnHandleQuickRefined");
		AssertPrinted("recv C2SSpiritualPulse {\n  op: QUICK_PRECIOUS\n  index: 1\n}");
		Answer(string.Concat(Enumerable.Range(2, 4).Select(i => "ItemSlot { " + Slot(i, 4001, 1) + "}")), () => MainPlayer.Instance.CheckBagFull());
		before = Requests;
		Click("OnHandleRefined");
		Assert.Equal("背包空间不足", Prompt());
		AssertNoneSent(before);
	}

	[Fact]
	public void TakingListsTheBagsMedicinesSendsTheChosenBagIndexAndTheAnswerShowsTheNewSums()
	{
		Open(Pulse.Replace("layer: 1 level: 1", "layer: 0 level: 0"), 0, 4002, 3, 2, 4101, 2, 4, 4201, 1);
		SpiritualPulseView.OpenTakeView();

		Assert.Equal("已服用：3/10", view.TakeCountLabel.text);
		Assert.Equal(new[] { 2, 4, -1 }, view.TakeItem.Take(3).Select(s => s.BagIndex_));
		Assert.False(view.TakeButton.isEnabled);
		view.TakeItem[0].SendMessage("OnClick");
		Assert.Equal("培元丹", view.TakeCurrentItemName.text);
		Assert.Equal("[B9774B]生命[-]:40[00ff00]↑40", view.TakeProperty[0].text);
		Assert.Equal("[B9774B]攻击[-]:5[00ff00]↑5", view.TakeProperty[1].text);
		Assert.True(view.TakeButton.isEnabled && view.TakeQuickButton.isEnabled && view.TakeChangeBackButton.isEnabled);
		Assert.True(view.TakeItem[0].SelectFrame.activeSelf);
		view.TakeButton.SendMessage("OnClick");
		AssertPrinted("recv C2SSpiritualPulse {\n  op: EAT\n  index: 2\n}");

		Answer("SpiritualPulse { add_property { max_hp: 80 atk: 10 } normal_count: 2 special { need_info: 4201 count: 2 } }",
			() => view.TakeCountLabel.text == "已服用：4/10");
		Assert.Equal("[B9774B]生命[-]:80", view.TakeProperty[0].text);
		Assert.Equal("", view.TakeCurrentItemName.text);
		Assert.False(view.TakeButton.isEnabled);
		// a special medicine (quality 4) can't be melted down
		view.TakeItem[1].SendMessage("OnClick");
		Assert.Equal("[B9774B]火攻[-]:0[00ff00]↑20", view.TakeProperty[9].text);
		Assert.False(view.TakeChangeBackButton.isEnabled);
		view.TakeQuickButton.SendMessage("OnClick");
		AssertPrinted("recv C2SSpiritualPulse {\n  op: QUICK_EAT\n  index: 4\n}");

		// the info tab sums the step's base at the wash's rate and the new medicines
		SpiritualPulseView.OpenInfoView();
		Assert.Equal("[B9774B]生命[-]:330", view.InfoProperty[0].text);
		Assert.Equal("[B9774B]攻击[-]:35", view.InfoProperty[1].text);
		Assert.Equal("390", view.InfoFightValue.text);
	}

	[Fact]
	public void AMedicineWithoutAnEffectRowShowsItsNameButLeavesTheButtonsAsTheyWere()
	{
		Open(Pulse, 0, 4103, 1);
		SpiritualPulseView.OpenTakeView();
		view.TakeItem[0].SendMessage("OnClick");
		Assert.Equal("定神丹", view.TakeCurrentItemName.text);
		Assert.Equal("[B9774B]生命[-]:40", view.TakeProperty[0].text);
		Assert.False(view.TakeButton.isEnabled);
	}

	[Fact]
	public void PuttingBackAndMeltingDownAskFirstWithWhatComesBack()
	{
		Open(Pulse, 1, 4102, 2);
		SpiritualPulseView.OpenTakeView();

		view.TakePutBackButton.SendMessage("OnClick");
		// the normal medicine by its quality's row, each special one by its own
		Assert.Equal("归元将返还灵草x1、灵脉石x4，确定吗？", Box.contentLabel.text);
		Confirm();
		AssertPrinted("recv C2SSpiritualPulse {\n  op: GUIYUAN\n}");

		view.TakeItem[0].SendMessage("OnClick");
		view.TakeChangeBackButton.SendMessage("OnClick");
		Assert.Equal("回炉后丹药将变为材料，确定吗？灵草x4", Box.contentLabel.text);
		Confirm();
		AssertPrinted("recv C2SSpiritualPulse {\n  op: HUILU\n  index: 1\n}");
		Assert.Equal("", view.TakeCurrentItemName.text);

		// nothing taken: nothing to give back
		Answer("SpiritualPulse { add_property { } }", () => MainPlayer.Instance.SpiritualCount() == 0);
		view.TakePutBackButton.SendMessage("OnClick");
		Assert.Equal("还没有服用任何丹药", Prompt());
	}

	[Fact]
	public void TheRecordPanelCountsTheNormalMedicinesByQualityAndListsTheSpecialOnesOnce()
	{
		Open(Pulse);
		SpiritualPulseView.OpenTakeView();
		Assert.False(view.TakeRecordObject.activeSelf);

		Click("OnHandleRecord");
		Click("OnHandleRecord");
		Click("OnHandleRecord");
		Engine.Tick();
		Assert.True(view.TakeRecordObject.activeSelf);
		Assert.Equal("普通丹药         x1", view.TakeRecordNormal[0].text);
		Assert.Equal("极品丹药         x0", view.TakeRecordNormal[3].text);
		Assert.Equal(new[] { "九转金丹      x2" }, view.TakeRecordContainer.GetComponentsInChildren<UILabel>().Select(l => l.text));
	}
}

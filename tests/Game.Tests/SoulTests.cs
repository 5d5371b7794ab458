/*
 * Drives the companion screens by feeding them server records, built here field by field and
 * passed to the same handlers the network would call. Fill writes companions and deploy slots into
 * a SoulArray record, either a fresh one or the one nested inside a QueryPlayerInfoResult. Handle
 * calls the handler and then frees the record. Each test then clicks or messages a screen and
 * checks its labels, or the record it sends, which Received reads back after Connect.
 */
using System;
using UnityEngine;
using Xunit;

// The companion screens, with the companions as the server's SoulArray/TurnSoul records set them (a
// queried player's, as its QueryPlayerInfoResult does), each screen through its entry and view;
// what a screen sends is read from a listener standing in for the server.
public class SoulTests : LoopbackTest
{
	/// <summary>
	/// Config holds the reference tables that supply companion names, forms and gear. Clearing the
	/// guide flags and the novice action gives the hint test a clean start.
	/// </summary>
	public SoulTests()
	{
		Global.LoadConfig();
		MainPlayer.Instance.guideFlags.Clear();
		NoviceGuideUI.SetNoviceAction(NoviceGuideUI.Novice_Action_None);
	}

	// SoulArray: the main slot, each companion {slot, ref id, level, step, practice level, fight value},
	// and each deploy slot {pos, level, spirit}.
	static IntPtr Souls(int main, int[][] souls, params int[][] deploys)
	{
		return Fill(Proto.Msg.Create(Proto.Msg.Id.SoulArray), main, souls, deploys);
	}

	/// <summary>
	/// Takes an existing record rather than creating one, so Query can fill the souls record inside
	/// a query result.
	/// </summary>
	static IntPtr Fill(IntPtr r, int main, int[][] souls, params int[][] deploys)
	{
		Records.SoulArray.set_main_soul(r, main);
		foreach (int[] s in souls)
		{
			IntPtr d = Records.SoulArray.add_soul(r);
			Records.SoulData.set_index(d, s[0]);
			Records.SoulData.set_ref_id(d, s[1]);
			Records.SoulData.set_level(d, s[2]);
			Records.SoulData.set_step(d, s[3]);
			Records.SoulData.set_practice_level(d, s[4]);
			Records.SoulData.set_fight_value(d, s[5]);
			// Max HP is 100 per level: a level 40 companion shows 4000.
			Records.SoulProperty.set_max_hp(Proto.SoulData.get_property(d), 100 * s[2]);
			// An optional seventh element puts one piece of gear, by ref id, on that companion.
			if (s.Length > 6)
				Records.SoulData.add_equip(d, s[6]);
		}
		foreach (int[] p in deploys)
		{
			IntPtr d = Records.SoulArray.add_deploy(r);
			Records.Deploy.set_pos(d, p[0]);
			Records.Deploy.set_level(d, p[1]);
			Records.Deploy.set_spirit(d, p[2]);
		}
		return r;
	}

	/// <summary>
	/// The record is freed only after the handler returns, so the handler must have finished with
	/// it by then.
	/// </summary>
	static void Handle(IntPtr record, Action<IntPtr> handler)
	{
		handler(record);
		Proto.Msg.Free(record);
	}

	// The server's answer to a query of a player: that player's companions, in the carousel it opens.
	static SoulBaseUI Query(int main, int[][] souls)
	{
		IntPtr r = Proto.Msg.Create(Proto.Msg.Id.QueryPlayerInfoResult);
		Fill(Proto.QueryPlayerInfoResult.get_souls(r), main, souls);
		Handle(r, QueryPlayer.GetInstance().OnQueryPlayerInfoResult);
		return GameObject.Find("SoulBaseUI").GetComponent<SoulBaseUI>();
	}

	static void TurnSoul(bool inSoul, int cd)
	{
		IntPtr r = Proto.Msg.Create(Proto.Msg.Id.TurnSoul);
		Records.TurnSoul.set_in_soul(r, inSoul);
		Records.TurnSoul.set_cd(r, cd);
		Handle(r, MainPlayer.Instance.OnTurnSoul);
	}

	// 赵云 (3 stars, step 1) in slot 0, 关羽 (9 stars, practice 7, the main one) in slot 2, 张飞 in slot 5
	static readonly int[][] three = { new[] { 0, 1, 30, 1, 0, 1200 }, new[] { 2, 2, 40, 3, 7, 2500 }, new[] { 5, 3, 10, 0, 0, 300 } };

	[Fact]
	public void CarouselShowsTheFrontCompanionAndTurnsToTheNext()
	{
		// Main slot 2 makes the front companion (slot 0) a vice companion.
		var ui = Query(2, three);

		Assert.Equal(ErrorCodes.GetText(ErrorCodes.SOUL_VICE_SOUL), ui.selectsoultype.text);
		Assert.Equal(new[] { "zhanhundengjie(2)", "zhanhundengjie(2)", "zhanhundengjie", "zhanhundengjie", "zhanhundengjie" }, Array.ConvertAll(ui.SoulFaceUpMark, s => s.spriteName));
		Assert.False(ui.nineStarSoul.activeSelf);

		ui.SendMessage("OnLeftClick");
		Engine.Run(0.5f);
		Assert.Equal("关羽", ui.selectsoulname.text);
		Assert.Equal(ErrorCodes.GetText(ErrorCodes.SOUL_MAIN_SOUL), ui.selectsoultype.text);
		Assert.True(ui.nineStarSoul.activeSelf);
		// The level label shows the practice level (7), not the companion's level (40).
		Assert.Equal("7", ui.level.text);
		Assert.Equal(ErrorCodes.GetTextFormat(ErrorCodes.COMMON_PROPERTY_HP_LABEL, 4000), ui.selecthp.text);

		ui.SendMessage("OnRightClick");
		// The second press comes before the 0.5 s turn ends, so only one turn happens and the next
		// press moves one place further.
		ui.SendMessage("OnRightClick"); // pressed before the first turn ends: dropped
		Engine.Run(0.5f);
		Assert.Equal("赵云", ui.selectsoulname.text);
		ui.SendMessage("OnRightClick");
		Engine.Run(0.5f);
		Assert.Equal("张飞", ui.selectsoulname.text);
	}

	[Fact]
	public void CarouselIgnoresDragsWithOneCompanionAndClearsWhenHidden()
	{
		var ui = Query(0, new[] { three[0] });
		// With one companion the drag is ignored: the model stays as the only child and the drag
		// is marked finished.
		ui.SendMessage("OnDragSoulFacemodel", new Vector2(-5, 0));
		ui.SendMessage("OnSoulFacemodelPress", false);
		Assert.True(ui.Dragmodels[0].isFinished);
		Assert.Equal(1, ui.Dragmodels[0].transform.childCount);

		ui.Close();
		Engine.Tick();
		// Hiding the screen removes the model once a frame has run.
		Assert.Equal(0, ui.Dragmodels[0].transform.childCount);
	}

	[Fact]
	public void HudButtonCallsTheCompanionAndDrawsBattleTimeThenCooldown()
	{
		Handle(Souls(0, three), MainPlayer.Instance.OnSoulArray);
		TurnSoul(false, 0);
		Login(r => { });
		SoulControlUI hud = SoulControlUI.Instance;
		// Companion data alone does not show the button; it appears only when a SoulArray arrives
		// after the SOUL function has opened.
		Assert.False(hud.gameObject.activeSelf);
		Deliver(Proto.Msg.Id.FuncOpen, r => Records.FuncOpen.add_func(r, (int)FuncOpenSettings.Invoker.SOUL));
		Handle(Souls(0, three), MainPlayer.Instance.OnSoulArray);
		Assert.True(hud.gameObject.activeSelf);

		Connect();
		hud.SendMessage("OnClick");
		// The click's TurnSoul request is freed without being inspected; the test only checks that
		// it was sent.
		Proto.Msg.Free(Received(Proto.Msg.Id.TurnSoul));
		TurnSoul(true, 60);
		Engine.Run(5f);
		Assert.Equal(0.75f, hud.soultimeSprite.localScale.y, 2);
		Assert.False(hud.effect.activeSelf);

		// 赵云: CD 60000 ms and 20 s of battle; 20 s of cooldown left draws half the bar
		TurnSoul(false, 20);
		Engine.Tick();
		Assert.Equal(0.5f, hud.soultimeSprite.localScale.y, 2);
		// While in cooldown, the button refuses to call the companion and prompts with its name.
		hud.HandleTurnSoul();
		Assert.Equal(string.Format(ErrorCodes.GetText(ErrorCodes.CHANGE_SOUL_CD), "赵云"), Prompt());
		TurnSoul(false, 0);
		Engine.Tick();
		// When the cooldown reaches 0, the ready effect shows.
		Assert.True(hud.effect.activeSelf);
	}

	[Fact]
	public void HudHintWaitsForTheSceneAndShowsOnlyUntilItsGuideIsDone()
	{
		const int hint = (int)NoveGuideActionIndex.NOVICE_GUIDE_SOULCONTROL_SWITCH;
		Login(r => { });
		Deliver(Proto.Msg.Id.FuncOpen, r => Records.FuncOpen.add_func(r, (int)FuncOpenSettings.Invoker.SOUL));
		Handle(Souls(0, three), MainPlayer.Instance.OnSoulArray);
		TurnSoul(false, 0);
		SoulControlUI hud = SoulControlUI.Instance;
		// A flag for the hint marks its guide as done, so loading a level must not start it.
		MainPlayer.Instance.guideFlags.Add(hint);
		hud.SendMessage("OnLevelWasLoaded");
		Engine.Run(0.5f);
		Assert.False(NoviceGuideUI.IsDoNoviceGuideAction(hint));

		MainPlayer.Instance.guideFlags.Clear();
		hud.SendMessage("OnLevelWasLoaded");
		Engine.Run(0.2f);
		// The hint starts between 0.2 s and 0.4 s after the level load, not at once.
		Assert.False(NoviceGuideUI.IsDoNoviceGuideAction(hint));
		Engine.Run(0.2f);
		Assert.True(NoviceGuideUI.IsDoNoviceGuideAction(hint));
		hud.SendMessage("OnClick");
		// Clicking the button ends the guide.
		Assert.False(NoviceGuideUI.IsDoNoviceGuideOrFuncOpen());
	}

	[Fact]
	public void GearCardSaysWhoMayWearTheItemAndSendsTheRequest()
	{
		SoulUI.OpenSoulUI();
		var card = GameObject.Find("SoulUI/equipItem").GetComponent<SoulEquipItem>();
		// 6001, the table's companion-only gear
		card.setInfo(ClientItem.Create(6001, 1), 4, false);
		Assert.Equal("青釭剑", card.NameLabel.text);
		Assert.Equal("Lv 0", card.Levellabel.text);
		Assert.Equal("赵云" + ErrorCodes.GetText(ErrorCodes.SOUL_EQUIP_SPECAIL), card.TypeLabel.text);
		Assert.Equal(ErrorCodes.GetText(ErrorCodes.ITEM_EQUIP_TIP), card.OperateLabel.text);

		Connect();
		card.OnOperate();
		IntPtr r = Received(Proto.Msg.Id.SoulEquip);
		// Soul index 0 is the companion the gear belongs to; 4 and false are the slot and flag
		// passed to setInfo.
		Assert.Equal(new object[] { 0, 4, false }, new object[] { Records.SoulEquip.get_soul_index(r), Records.SoulEquip.get_index(r), Records.SoulEquip.get_put_off(r) });
		Proto.Msg.Free(r);

		// An item built by hand, with no companion restriction, reads as wearable by all. Passing
		// true switches the card to take it off.
		card.setInfo(new ClientItem { refid = 7000, reference = new ItemReference { Name = "皮甲", IconFile = "Item/pijia" } }, 1, true);
		Assert.Equal(ErrorCodes.GetText(ErrorCodes.SOUL_EQUIP_ALL), card.TypeLabel.text);
		Assert.Equal(Color.blue, card.TypeLabel.color);
		Assert.Equal(ErrorCodes.GetText(ErrorCodes.MAGIC_WEAPON_PUTOFF), card.OperateLabel.text);
		card.OnOperate();
		r = Received(Proto.Msg.Id.SoulEquip);
		Assert.True(Records.SoulEquip.get_put_off(r));
		Proto.Msg.Free(r);
	}

	[Fact]
	public void EvolutionWindowListsThreeFormsAndSendsTheChosenOne()
	{
		XYCoroutineEngine.Load();
		SoulUI.OpenSoulUI();
		var window = GameObject.Find("SoulUI").transform.Find("evolutionWindow").GetComponent<SoulEvolutionWindow>();
		window.Open(2);
		// The form list fills in over time, so 0.2 s runs before it is read.
		Engine.Run(0.2f);
		Assert.Equal(new[] { "龙胆赵云", "武圣关羽", "燕人张飞" }, Array.ConvertAll(window.Items, i => i.soulEvolutionSoulName.text));
		Assert.Equal(ItemReference.GetColorByQuality(ItemQuality.PERFECT_YELLOW), window.Items[0].soulEvolutionSoulName.color);
		// the quality-5 glow, named after its quality, 10 units in front of the model
		Assert.Equal(-10f, window.Items[0].model.Find("5").localPosition.z);

		Connect();
		window.Items[1].SendMessage("OnHandleEvolution");
		IntPtr r = Received(Proto.Msg.Id.EvolutionSoul);
		Assert.Equal(102, Records.EvolutionSoul.get_ref_id(r));
		// The index sent is the one given to Open. The ref id is the chosen form's, the second in
		// the list.
		Assert.Equal(2, Records.EvolutionSoul.get_index(r));
		Proto.Msg.Free(r);
	}

	[Fact]
	public void CompanionWearingGearMayNotEvolve()
	{
		Handle(Souls(0, new[] { new[] { 0, 1, 30, 1, 0, 1200, 6001 }, three[1] }), MainPlayer.Instance.OnSoulArray);
		SoulUI.OpenSoulUI();
		var item = GameObject.Find("SoulUI/soulItem").GetComponent<SoulItem>();
		// MainPlayer.souls is looked up by slot: only slots 0 and 2 were sent, and souls[2] below
		// is the second companion.
		item.SetInfo(0, Global.soul_mgr.GetReference(101), MainPlayer.Instance.souls[0]);
		Assert.Equal("龙胆赵云", item.soulName.text);
		item.SendMessage("OnMsgBox");
		Assert.Equal(ErrorCodes.GetText(ErrorCodes.SOUL_EQUIP_CANNOT_EVOLUTION), Prompt());
		// The refusal shows only a prompt; the confirm box stays hidden.
		Assert.False(item.msgBox.activeSelf);

		item.SetInfo(2, Global.soul_mgr.GetReference(102), MainPlayer.Instance.souls[2]);
		item.SendMessage("OnMsgBox");
		Assert.True(item.msgBox.activeSelf);
		Assert.Equal(string.Format(ErrorCodes.GetText(ErrorCodes.SOUL_EVOLUTION_MSG_SECOND_LINE), "关羽"), item.msgLabel2.text);
	}

	[Fact]
	public void DeploySlotsArriveSortedAndLevelUpCostsArePaidPerStep()
	{
		Handle(Souls(-1, new int[0][], new[] { 0, 3, 0 }, new[] { 1, 5, 10 }, new[] { 1, 13, 0 }), MainPlayer.Instance.OnSoulArray);
		Assert.Null(MainPlayer.Instance.MainSoul);
		// Of three deploy records only two remain: the second pos 1 entry (level 13) is dropped,
		// and pos 1 comes before pos 0.
		Assert.Equal(new[] { 5, 3 }, MainPlayer.Instance.soulDeploys.ConvertAll(d => d.level));

		// three 3000 steps fill level 3's 30 spirit; level 4 then costs 4000 a step
		int cost;
		// Level 3 with 0 spirit and 10000 to spend: three 3000 steps cost 9000 and reach level 4.
		// The next 4000 step does not fit in the 1000 left, so it stops at 4.
		Assert.Equal(4, MainPlayer.Instance.soulDeploys[1].MoneyToLevelAndCost(10000, out cost));
		Assert.Equal(9000, cost);
		// Even with int.MaxValue / 2 to spend, the level 5 slot with 10 spirit stops at 12.
		Assert.Equal(12, MainPlayer.Instance.soulDeploys[0].MoneyToLevelAndCost(int.MaxValue / 2, out cost));
	}
}

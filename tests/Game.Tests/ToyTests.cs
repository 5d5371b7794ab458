/*
 * Tests the pet screens through the LoopbackTest connection. Helper methods build server messages
 * for pets, skills, bag items and formation slots, and hand them to MainPlayer or to Deliver. Each
 * test then opens a view and presses its controls with SendMessage. It reads the texts that labels
 * show and the messages the client sent through Received, or checks NothingSent. Toys loads the
 * config and the pet list, so it runs first in most tests. Native message handles that a helper
 * creates are freed after MainPlayer has read them.
 */
using System;
using System.Linq;
using Global_Define;
using UnityEngine;
using Xunit;

// The pet screens, each from its own entry, with the pets and formation slots that the server's
// records bring; what they send is read on the server's side of the connection.
public class ToyTests : LoopbackTest
{
	// Each pet: index, table row, level, star, exp, then the skill of each slot (0: none).
	static void Toys(params int[][] pets)
	{
		// Reloaded for every call so each test starts from the tables; the FuncOpen delivery opens
		// the pet system before any screen is opened.
		Global.LoadConfig();
		XYCoroutineEngine.Load();
		Deliver(Proto.Msg.Id.FuncOpen, r => Records.FuncOpen.add_func(r, XYUIFuncOpen.TOY));
		// The array is read during OnToyArray and freed right after.
		IntPtr array = Proto.ToyArray.Create();
		foreach (int[] pet in pets)
		{
			Proto.ToyArray.add_index(array, pet[0]);
			IntPtr toy = Proto.ToyArray.add_toy(array);
			Proto.ToyData.set_sn(toy, 1000 + pet[0]);
			Proto.ToyData.set_ref_id(toy, pet[1]);
			Proto.ToyData.set_level(toy, pet[2]);
			Proto.ToyData.set_starlevel(toy, pet[3]);
			Proto.ToyData.set_exp(toy, pet[4]);
			Proto.ToyData.set_bind_deploy(toy, -1);
			// Skills follow the five fixed fields. For example, { 2, 3, 1, 1, 0, 101 } gives slot
			// 0 skill 101, and a 0 leaves its slot empty.
			for (int slot = 0; slot + 5 < pet.Length; slot++)
			{
				if (pet[slot + 5] != 0)
					AddSkill(Proto.ToyData.get_skills(toy), slot, pet[slot + 5]);
			}
		}
		MainPlayer.Instance.OnToyArray(array);
		Proto.ToyArray.Free(array);
	}

	/// <summary>
	/// Skills default to level 1; only Skills passes another level.
	/// </summary>
	static void AddSkill(IntPtr skills, int slot, int refId, int level = 1)
	{
		Proto.ToySkillArray.add_index(skills, slot);
		IntPtr skill = Proto.ToySkillArray.add_skill(skills);
		Proto.ToySkillData.set_ref_id(skill, refId);
		Proto.ToySkillData.set_level(skill, level);
	}

	// The first pet's skills from the server: 烈焰, 坚甲 and 疾风 at the given level.
	static void Skills(int jifengLevel)
	{
		// All three slots are sent every time; only the third skill's level varies, so Skills(1)
		// followed by Skills(2) raises that one skill.
		Deliver(Proto.Msg.Id.C2SToy_UpdateToySkills, r =>
		{
			AddSkill(Proto.C2SToy.UpdateToySkills.get_skills(r), 0, 101);
			AddSkill(Proto.C2SToy.UpdateToySkills.get_skills(r), 1, 103);
			AddSkill(Proto.C2SToy.UpdateToySkills.get_skills(r), 2, 104, jifengLevel);
		});
	}

	// The bag (10 slots) with one of each item, in every other slot.
	static void Bag(params int[] refIds)
	{
		// Item i goes to slot i*2, so Bag(5101, 5103, 7101) fills slots 0, 2 and 4 with serial
		// numbers 100, 102 and 104.
		Deliver(Proto.Msg.Id.BagInfo, r =>
		{
			Records.BagInfo.set_size(r, 10);
			for (int i = 0; i < refIds.Length; i++)
				Item(Records.BagInfo.add_slot(r), i * 2, refIds[i], 1);
		});
	}

	// A bag slot's item (sn: 100 + index).
	static void Item(IntPtr slot, int index, int refid, int count)
	{
		Records.ItemSlot.set_index(slot, index);
		IntPtr item = Proto.ItemSlot.get_item(slot);
		Records.ItemInfo.set_sn(item, 100 + index);
		Records.ItemInfo.set_refid(item, refid);
		Records.ItemInfo.set_count(item, count);
	}

	/// <summary>
	/// The texts come back in the order the labels are passed, so one expected array checks several
	/// labels at once.
	/// </summary>
	static string[] Texts(params UILabel[] labels)
	{
		return Array.ConvertAll(labels, label => label.text);
	}

	[Fact]
	public void HubPagesThePetsStrongestFirst()
	{
		// fight values: 青鸾 with a skill 381600, 玄甲龟 (quality 2) 356400, 赤焰狐 (level 2) 311040
		Toys(new[] { 0, 1, 2, 1, 0 }, new[] { 1, 2, 1, 1, 0 }, new[] { 2, 3, 1, 1, 0, 101 });
		ToyUI.OpenInfoView();
		ToyInfoView info = ToyUI.Instance_.infoView;
		Assert.True(ToyUI.Instance_.CheckBoxes[0].isChecked);
		// The pet with the highest fight value is page one of three.
		Assert.Equal(new[] { "青鸾", "1/3", "381600" }, Texts(info.NameLabel, info.PageLabel, info.FightLabel));
		// The left button is hidden on the first page; two right clicks reach the last page, where
		// the right button is hidden too.
		Assert.False(info.ButtonLeft.activeSelf);
		info.ButtonRight.SendMessage("OnClick");
		info.ButtonRight.SendMessage("OnClick");
		Assert.Equal(new[] { "赤焰狐", "3/3", "2", "311040" }, Texts(info.NameLabel, info.PageLabel, info.LevelLabel, info.FightLabel));
		Assert.Equal("赤焰狐", ToyUI.Instance_.CurrentToy.name);
		Assert.False(info.ButtonRight.activeSelf);
		Assert.False(ToyUI.Instance_.levelupView.gameObject.activeSelf);

		// each tab opens its page and alone reads checked
		Engine.Tick();
		ToyUI hub = ToyUI.Instance_;
		// Pages are listed in tab order, so tab i shows pages[i]. The loop ends on tab 0 and
		// checks that exactly one page is active and one box checked after each click.
		MonoBehaviour[] pages = { info, hub.levelupView, hub.skillView, hub.admixView, hub.preview, hub.tacticalMain };
		foreach (int tab in new[] { 1, 2, 3, 4, 5, 0 })
		{
			hub.CheckBoxes[tab].SendMessage("OnClick");
			Assert.Equal(pages.Select((page, i) => i == tab), pages.Select(page => page.gameObject.activeSelf));
			Assert.Equal(pages.Select((page, i) => i == tab), hub.CheckBoxes.Select(box => box.isChecked));
		}
	}

	[Fact]
	public void LevelUpFeedsWithPetsOrIngotsShowsTheResultAndOffersTheNewSkillSwap()
	{
		// Pet 0: row 1, level 1, star 1, 30 exp and three skills, so every skill slot is full. Pet
		// 1: row 3, level 2.
		Toys(new[] { 0, 1, 1, 1, 30, 101, 103, 104 }, new[] { 1, 3, 2, 1, 0 });
		Property((int)ClientBaseProperty.AMOUNT, 100);
		Connect();
		ToyUI.OpenLevelUpView();
		ToyLevelUpView view = ToyUI.Instance_.levelupView;
		Assert.Equal(new[] { "赤焰狐", "1/2", "1", "10", "[B9774B]生命[-]:2000" }, Texts(view.NameLabel, view.PageLabel, view.LevelLable, view.MoneyLabel, view.PropertyLabel[0]));
		Assert.True(view.ButtonFeed.isEnabled);

		// Feeding with the amount sends pet 0 with no material pets.
		view.ButtonAmountFeed.SendMessage("OnClick");
		IntPtr feed = Received(Proto.Msg.Id.C2SToy_FeedToyResult);
		Assert.Equal(0, Proto.C2SToy.FeedToyResult.get_toy_index(feed));
		Assert.Equal(0, Proto.C2SToy.FeedToyResult.metrail_toy_indexs_size(feed));

		// the feed window: 青鸾 (level 2) yields 100 + 50 exp; with the 30 stored that makes level 2
		ToyCardWindow card = ToyUI.Instance_.cardWindow;
		view.ButtonFeed.SendMessage("OnClick");
		Engine.Tick();
		Transform material = card.MaterialContainer.transform.GetChild(0);
		Assert.Equal("青鸾", material.GetComponent<UILabel>().text);
		// The feed button stays disabled until a material pet is checked.
		Assert.False(card.ButtonFeed.isEnabled);
		material.GetComponent<UICheckbox>().isChecked = true;
		Assert.Equal(new[] { "2", "150" }, Texts(card.LevelLabel, card.ExpLabel));
		card.ButtonFeed.SendMessage("OnClick");
		feed = Received(Proto.Msg.Id.C2SToy_FeedToyResult);
		// The checked material is pet 1, so its index is sent.
		Assert.Equal(1, Proto.C2SToy.FeedToyResult.get_metrail_toy_indexs(feed, 0));

		// The server's answer of level 3 with 10 exp consumes pet 1, which leaves one page and an
		// empty material list.
		IntPtr result = Proto.Msg.Create(Proto.Msg.Id.C2SToy_FeedToyResult);
		Proto.C2SToy.FeedToyResult.set_toy_index(result, 0);
		Proto.C2SToy.FeedToyResult.set_toy_level(result, 3);
		Proto.C2SToy.FeedToyResult.set_toy_exp(result, 10);
		Proto.C2SToy.FeedToyResult.add_metrail_toy_indexs(result, 1);
		Send(Proto.Msg.Id.C2SToy_FeedToyResult, result);
		TickUntil(() => view.LevelLable.text == "3");
		Assert.Equal("1/1", view.PageLabel.text);
		Assert.Equal(0, card.MaterialContainer.transform.GetChildCount());
		// level 3 has a new look: the level-up effect, once loaded
		Engine.Tick();
		Engine.Tick();
		Assert.StartsWith("go_ui_eff_106", ToyUI.Instance_.EffentParent.GetChild(0).name);

		// Learning skill 105 while all three slots are full opens the swap window with the first
		// skill chosen.
		IntPtr learn = Proto.C2SToy.ToySkillLearn.Create();
		Proto.C2SToy.ToySkillLearn.set_toy_index(learn, 0);
		Proto.C2SToy.ToySkillLearn.set_toy_skill_id(learn, 105);
		MainPlayer.Instance.OnToySkillLearn(learn);
		Proto.C2SToy.ToySkillLearn.Free(learn);
		ToySawyWindow swap = view.sawyWindow;
		Assert.True(swap.gameObject.activeSelf);
		Assert.False(card.gameObject.activeSelf);
		Assert.Equal("为主人回复生命", swap.DescLabel.text);
		Assert.Equal(new[] { "lieyan", "jianjia", "jifeng" }, Array.ConvertAll(swap.skillSprites, s => s.spriteName));
		Assert.True(swap.skillCheckBox[0].isChecked);
		Engine.Tick();
		swap.skillCheckBox[2].SendMessage("OnClick");
		// Choosing the third skill unchecks the others; the change then sends pet 0 with skill
		// index 2 and closes the window.
		Assert.Equal(new[] { false, false, true }, swap.skillCheckBox.Select(box => box.isChecked));
		swap.SendMessage("OnChangeSkill");
		IntPtr change = Received(Proto.Msg.Id.C2SToy_ToySkillDeleteWhenLearn);
		Assert.Equal(new[] { 0, 2 }, new[] { Proto.C2SToy.ToySkillDeleteWhenLearn.get_toy_index(change), Proto.C2SToy.ToySkillDeleteWhenLearn.get_toy_skill_index(change) });
		Assert.False(swap.gameObject.activeSelf);
	}

	[Fact]
	public void SkillPageShowsTheSkillLearnsFromABookAndForgets()
	{
		// One level-2 pet with skill 101 in slot 0; the bag holds three items.
		Toys(new[] { 0, 1, 2, 1, 0, 101 });
		Bag(5101, 5103, 7101);
		Connect();
		ToyUI.OpenInfoView();
		Engine.Tick();
		ToyUI.Instance_.CheckBoxes[2].SendMessage("OnClick");
		ToySkillView view = ToyUI.Instance_.skillView;
		Assert.True(view.SkillInfoObject.activeSelf);
		Assert.Equal(new[] { "烈焰", "Lv1", "群体", "敌方", "2秒", "对敌人造成100点火焰伤害" },
			Texts(view.InfoName, view.InfoLevel, view.InfoType, view.InfoTarget, view.InfoCD, view.InfoDesc));
		Assert.True(view.LevelUpButton.isEnabled);
		Assert.False(view.ButtonLearn.gameObject.activeInHierarchy);
		// Slot 1 has no skill, so its sprite is hidden.
		Assert.False(view.SkillSprites[1].gameObject.activeSelf);

		// the second slot is empty: the skill books of the bag
		Engine.Tick();
		view.SkillBoxes[1].SendMessage("OnClick");
		Assert.True(view.LearnSkillObject.activeSelf);
		// The learn list shows two entries built from the bag items; nothing can be learned until
		// one is chosen.
		Assert.Equal(2, view.SkillContanter.transform.GetChildCount());
		Assert.False(view.ButtonLearn.isEnabled);
		view.SkillContanter.transform.GetChild(0).SendMessage("OnClick");
		Assert.True(view.ButtonLearn.isEnabled);
		// The first entry teaches a skill the pet already has: a prompt shows and nothing is sent.
		view.ButtonLearn.SendMessage("OnClick");
		Assert.Equal("宠物已经学会了这个技能", Prompt());
		Assert.True(NothingSent());
		view.SkillContanter.transform.GetChild(1).SendMessage("OnClick");
		view.ButtonLearn.SendMessage("OnClick");
		IntPtr learn = Received(Proto.Msg.Id.C2SToy_ToySkillIndex);
		// The second entry sends pet 0, slot 1 and skill 103.
		Assert.Equal(new[] { 0, 1, 103 }, new[] { Proto.C2SToy.ToySkillIndex.get_toy_index(learn), Proto.C2SToy.ToySkillIndex.get_toy_skill_index(learn), Proto.C2SToy.ToySkillIndex.get_toy_skill_id(learn) });

		Skills(1);
		Assert.Equal("宠物领悟了新技能", Prompt());
		Assert.Equal("jianjia", view.SkillSprites[1].spriteName);
		Assert.Equal("坚甲", view.InfoName.text);
		view.SkillBoxes[2].SendMessage("OnClick");
		Assert.Equal("疾风", view.InfoName.text);
		Assert.Equal(new[] { false, false, true }, view.SkillBoxes.Select(box => box.isChecked));
		// the level-up window of the third skill (level 1) shows its exp
		view.LevelUpButton.SendMessage("OnClick");
		// The level-1 skill shows 0/200; after the server sets level 2 the open window shows
		// 0/300.
		Assert.Equal(new[] { "疾风", "0/200" }, Texts(ToyUI.Instance_.cardWindow.NameLabel, ToyUI.Instance_.cardWindow.ExpLabel));
		// the server raises it to level 2 while the window is open
		Skills(2);
		Assert.Equal(new[] { "疾风", "2", "0/300" }, Texts(ToyUI.Instance_.cardWindow.NameLabel, ToyUI.Instance_.cardWindow.LevelLabel, ToyUI.Instance_.cardWindow.ExpLabel));

		// forgetting gives back the skill pills of the level
		view.SkillBoxes[2].SendMessage("OnClick");
		view.SendMessage("OnHandleForget");
		CommonMsgBoxUI box = GameObject.Find("CommonMsgBoxUI").GetComponent<CommonMsgBoxUI>();
		Assert.Equal(new[] { "遗忘技能", "遗忘疾风（2级）将返还技能丹 X3，确定遗忘吗？" }, Texts(box.titleLabel, box.contentLabel));
		box.transform.Find("firstButton").SendMessage("OnClick");
		IntPtr forget = Received(Proto.Msg.Id.C2SToy_ToySkillIndex);
		Assert.Equal(2, Proto.C2SToy.ToySkillIndex.get_toy_skill_index(forget));
		// A forget reuses the learn message id but carries only the slot index, with no skill id.
		Assert.False(Proto.C2SToy.ToySkillIndex.has_toy_skill_id(forget));
	}

	[Fact]
	public void CatalogueListsEveryPetShowsItsPiecesAndClaimsOneFromThem()
	{
		// Pet row 2 is owned. Item 7101 sits at slot 0 with count 1 and at slot 1 with count 11,
		// so the first row shows 1 + 11 = 12 of 30 pieces.
		Toys(new[] { 0, 2, 1, 1, 0 });
		Bag(7101);
		Deliver(Proto.Msg.Id.ItemSlot, r => Item(r, 1, 7101, 11));
		Connect();
		ToyUI.OpenInfoView();
		ToyPreView view = ToyUI.Instance_.preview;
		Engine.Tick();
		ToyUI.Instance_.CheckBoxes[4].SendMessage("OnClick");
		Assert.Equal(3, view.ToyContainer.transform.GetChildCount());
		Assert.True(view.ToyContainer.transform.GetChild(0).GetComponent<UICheckbox>().isChecked);
		Assert.Equal(new[] { "赤焰狐", "[00ff00]绿色[-]", "[B9774B]生命[-]:15000", "碎片：12/30" }, Texts(view.NameLabel, view.QualityLabel, view.PropertyLabel[0], view.PieceLabel));
		Assert.Equal("lieyan", view.Skills[0].itemIcon.spriteName);
		// 12 is short of 30, so claiming sends nothing.
		view.SendMessage("OnHandleGet");
		Assert.True(NothingSent());

		// one row checked at a time: the chosen one
		Engine.Tick();
		Func<bool[]> rows = () => Enumerable.Range(0, 3).Select(i => view.ToyContainer.transform.GetChild(i).GetComponent<UICheckbox>().isChecked).ToArray();
		view.ToyContainer.transform.GetChild(2).SendMessage("OnClick");
		Assert.Equal(new[] { "青鸾", "碎片：0/20" }, Texts(view.NameLabel, view.PieceLabel));
		Assert.Equal(new[] { false, false, true }, rows());
		view.ToyContainer.transform.GetChild(0).SendMessage("OnClick");
		Assert.Equal(new[] { true, false, false }, rows());
		// Slot 1 rises to 29, giving 1 + 29 = 30 pieces, and the claim for row 1 is sent.
		Deliver(Proto.Msg.Id.ItemSlot, r => Item(r, 1, 7101, 29));
		view.SendMessage("OnHandleGet");
		IntPtr claim = Received(Proto.Msg.Id.C2SToy_SetToy);
		Assert.Equal(1, Proto.ToyData.get_ref_id(Proto.C2SToy.SetToy.get_toy(claim)));

		// the new pet arrives
		IntPtr set = Proto.C2SToy.SetToy.Create();
		Proto.C2SToy.SetToy.set_index(set, 1);
		Proto.ToyData.set_ref_id(Proto.C2SToy.SetToy.get_toy(set), 1);
		Proto.ToyData.set_level(Proto.C2SToy.SetToy.get_toy(set), 1);
		Proto.ToyData.set_starlevel(Proto.C2SToy.SetToy.get_toy(set), 1);
		MainPlayer.Instance.OnSetToy(set);
		Proto.C2SToy.SetToy.Free(set);
		// The server places the new pet at index 1, so two pets are shown.
		Assert.Equal(2, MainPlayer.Instance.DisplayToysCount);
		Assert.Equal("赤焰狐", MainPlayer.Instance.GetToy(1).name);
	}

	[Fact]
	public void ConversionPreviewShowsThePetThisOneBecomesAtItsLevelAndStar()
	{
		// Pet 0: row 1, level 3, skill 104. Pet 1: row 3.
		Toys(new[] { 0, 1, 3, 1, 0, 104 }, new[] { 1, 3, 1, 1, 0 });
		ToyUI.OpenComposeView();
		ToyAdmixView admix = ToyUI.Instance_.admixView;
		Assert.True(ToyUI.Instance_.CheckBoxes[3].isChecked);
		Assert.Equal("赤焰狐", admix.NameLabel.text);
		Assert.False(admix.previewWindow.gameObject.activeSelf);
		admix.SendMessage("OnHandlePreview");
		ToyPreviewWindow preview = admix.previewWindow;
		Assert.True(preview.gameObject.activeSelf);
		// 玄甲龟 at level 2, star 2: 6000 hp scaled by 15000
		Assert.Equal(new[] { "玄甲龟", "2", "[B9774B]生命[-]:9000", "[B9774B]攻击[-]:900" }, Texts(preview.NameLabel, preview.StarLabel, preview.PropertyLabel[0], preview.PropertyLabel[1]));
		Assert.Equal("jifeng", preview.Skills[0].itemIcon.spriteName);
		// The previewed pet has one skill, so the second icon is hidden.
		Assert.False(preview.Skills[1].itemIcon.gameObject.activeSelf);
		preview.SendMessage("OnClose");

		// 青鸾 converts to nothing: no preview
		ToyUI.Instance_.setPage(1);
		admix.OnHandleReset();
		admix.SendMessage("OnHandlePreview");
		Assert.False(preview.gameObject.activeSelf);
	}

	// Each slot: position, level, spirit.
	static void Deploys(params int[][] slots)
	{
		// The array is read during OnToyDeployArray and freed right after.
		IntPtr array = Proto.ToyDeployArray.Create();
		foreach (int[] slot in slots)
		{
			IntPtr deploy = Proto.ToyDeployArray.add_deploys(array);
			Proto.ToyDeploy.set_pos(deploy, slot[0]);
			Proto.ToyDeploy.set_level(deploy, slot[1]);
			Proto.ToyDeploy.set_spirit(deploy, slot[2]);
		}
		MainPlayer.Instance.OnToyDeployArray(array);
		Proto.ToyDeployArray.Free(array);
	}

	[Fact]
	public void FormationShowsTheFiveSlotsPractisesOneAndAssignsTheSubPets()
	{
		Toys(new[] { 0, 1, 1, 1, 0 }, new[] { 1, 2, 1, 1, 0 }, new[] { 2, 3, 1, 1, 0 });
		// Slot 0 is level 1 with 20 spirit, slot 1 is level 2, slot 2 is level 12, and slots 3 and
		// 4 have no record.
		Deploys(new[] { 0, 1, 20 }, new[] { 1, 2, 0 }, new[] { 2, 12, 0 });
		Property((int)enumProperty.money, 250);
		Connect();
		ToyUI.OpenInfoView();
		// pressed before the background has loaded: the background shows when it comes
		ToyUI.Instance_.CheckBoxes[5].SendMessage("OnClick");
		ToyTacticalMain formation = ToyUI.Instance_.tacticalMain;
		TickUntil(() => formation.BgTexture.mainTexture != null);
		Assert.True(formation.BgTexture.gameObject.activeSelf);
		// Slots 3 and 4 show the level that opens them, coloured color_9, and their colliders are
		// off.
		Assert.Equal(new[] { "一阶", "二阶", "十二阶", "75级开启", "80级开启" }, Texts(formation.steps));
		Assert.Equal((Color)UIManager.color_9, formation.steps[3].color);
		Assert.True(formation.colliders[2].enabled);
		Assert.False(formation.colliders[3].enabled);

		formation.SendMessage("OnActivateGold", true);
		// Level 1 costs 100 of the 250 held, so the cost shows green with 20 of 30 spirit.
		Assert.Equal(new[] { "铜钱：100(250)", "20/30", "金属性加成：100", "金属性加成：200" }, Texts(formation.needmoney, formation.spiritRate, formation.currentdesc, formation.nextdesc));
		Assert.Equal(Color.green, formation.needmoney.color);
		formation.SendMessage("OnPracticeDeployClick");
		IntPtr practice = Received(Proto.Msg.Id.C2SToy_SetDeploy);
		Assert.Equal(0, Proto.C2SToy.SetDeploy.get_pos(practice));
		// A single practice leaves onekey unset; only the one-key path sets it.
		Assert.False(Proto.C2SToy.SetDeploy.has_onekey(practice));

		// 250 pays 100 at level 1 (spirit 30: level 2), then 200 is more than the 150 left
		formation.SendMessage("OnOneKeyPracticeDeployClick");
		CommonMsgBoxUI box = GameObject.Find("CommonMsgBoxUI").GetComponent<CommonMsgBoxUI>();
		Assert.Equal("花费100铜钱，金可提升2阶，确定吗？", box.contentLabel.text);
		box.transform.Find("firstButton").SendMessage("OnClick");
		Assert.True(Proto.C2SToy.SetDeploy.get_onekey(Received(Proto.Msg.Id.C2SToy_SetDeploy)));

		// The server answers level 2 with 0 spirit: the next cost is 200 (250 held), the target is
		// 60, and the bar is hidden.
		IntPtr result = Proto.Msg.Create(Proto.Msg.Id.C2SToy_SetDeploy);
		Proto.C2SToy.SetDeploy.set_pos(result, 0);
		Proto.C2SToy.SetDeploy.set_level(result, 2);
		Proto.C2SToy.SetDeploy.set_spirit(result, 0);
		Send(Proto.Msg.Id.C2SToy_SetDeploy, result);
		TickUntil(() => formation.steps[0].text == "二阶");
		Assert.Equal(new[] { "铜钱：200(250)", "0/60" }, Texts(formation.needmoney, formation.spiritRate));
		Assert.False(formation.spirit_bar.gameObject.activeSelf);
		Assert.Equal("经验+10", GameObject.Find("GameMessgeUI").GetComponent<GameMessgeUI>().infoLabel.text);

		// the top slot: no next level
		formation.SendMessage("OnActivateFire", false);
		formation.SendMessage("OnActivateWater", true);
		Assert.Equal("已达到最高等级", formation.nextdesc.text);
		// Even with 2000 money, a top-level slot refuses practice with a prompt.
		Property((int)enumProperty.money, 2000);
		formation.SendMessage("OnPracticeDeployClick");
		Assert.Equal("已达到最高等级", Prompt());

		// the sub pets (all but the strongest, 玄甲龟) go to the highest slots
		formation.OnAutoAddDeployClick();
		IntPtr bind = Received(Proto.Msg.Id.C2SToy_SetDeploy);
		// Two binds are sent: pet 0 to slot 2, then pet 2 to slot 0.
		Assert.Equal(new[] { 2, 0 }, new[] { Proto.C2SToy.SetDeploy.get_pos(bind), Proto.C2SToy.SetDeploy.get_bind_toy(bind) });
		bind = Received(Proto.Msg.Id.C2SToy_SetDeploy);
		Assert.Equal(new[] { 0, 2 }, new[] { Proto.C2SToy.SetDeploy.get_pos(bind), Proto.C2SToy.SetDeploy.get_bind_toy(bind) });
		// Once the server confirms pet 0 in slot 2, its icon shows, its name is written one
		// character per line and the slot background is hidden.
		IntPtr bound = Proto.Msg.Create(Proto.Msg.Id.C2SToy_SetDeploy);
		Proto.C2SToy.SetDeploy.set_pos(bound, 2);
		Proto.C2SToy.SetDeploy.set_bind_toy(bound, 0);
		Send(Proto.Msg.Id.C2SToy_SetDeploy, bound);
		TickUntil(() => formation.icons[2].gameObject.activeSelf);
		Assert.Equal("赤\n焰\n狐", formation.name[2].text);
		Assert.False(formation.bg[2].gameObject.activeSelf);
	}

	[Fact]
	public void FeedingStopsAtTheStarsLevelCapAndAFedPetYieldsItsExp()
	{
		// Pet 0: row 1, level 1, star 1, 30 exp. Pet 1: row 2, level 2, star 1, 40 exp and skill
		// 101.
		Toys(new[] { 0, 1, 1, 1, 30 }, new[] { 1, 2, 2, 1, 40, 101 });
		Toy toy = MainPlayer.Instance.GetToy(0);
		int effective;
		// the comment's case: 30 stored and 100 fed make one level (cost 100), 100 taken in
		Assert.Equal(2, toy.FeedLevel(100, out effective));
		Assert.Equal(100, effective);
		// star 1 caps the level at 3: 100 + 200 taken in, less the 30 stored
		Assert.Equal(3, toy.FeedLevel(1000, out effective));
		Assert.Equal(270, effective);

		Toy other = MainPlayer.Instance.GetToy(1);
		// a skill rises to the pet's level only; a skill the pet lacks gets nothing
		Assert.Equal(2, other.FeedSkillLevel(101, 1000, out effective));
		Assert.Equal(200, effective);
		Assert.Equal(0, other.FeedSkillLevel(103, 1000, out effective));
		// exp out: 40 stored, 100 for level 1, 50 for star 1; a star outside the table adds nothing
		Assert.Equal(190, other.GetExpOut());
		other.starLevel = 3;
		Assert.Equal(140, other.GetExpOut());
	}

	[Fact]
	public void PetsOfEqualFightValueSortByQualityThenStar()
	{
		// level 9 is outside the fight value table: no pet has a fight value
		Toys(new[] { 0, 3, 9, 2, 0 }, new[] { 1, 1, 9, 1, 0 }, new[] { 2, 1, 9, 2, 0 }, new[] { 3, 2, 9, 1, 0 });
		// No pet has a fight value, so order falls to quality and then star, giving indexes 3, 2,
		// 1, 0.
		Assert.Equal(new[] { 3, 2, 1, 0 }, new[] { 0, 1, 2, 3 }.Select(page => MainPlayer.Instance.GetDisplayToy(page).index));
		// An unknown index gives -1, and a page past the end gives null.
		Assert.Equal(-1, MainPlayer.Instance.GetDisplayIndex(99));
		Assert.Null(MainPlayer.Instance.GetDisplayToy(4));

		// a pet of a row the table lacks, with no name of its own, loads with the others, after them
		Toys(new[] { 0, 99, 1, 1, 0 }, new[] { 1, 1, 1, 1, 0 });
		// The second Toys call replaces the list; the unknown row-99 pet sorts last.
		Assert.Equal(new[] { 1, 0 }, new[] { 0, 1 }.Select(page => MainPlayer.Instance.GetDisplayToy(page).index));
	}

	[Fact]
	public void SlotPractiseIsChargedAtTheLevelInEffectUpToTwelveAndSlotsStayTheSameObjects()
	{
		// Only the config is loaded; no pets are needed for slot costs.
		Global.LoadConfig();
		Deploys(new[] { 4, 1, 0 });
		ToyDeploy slot = MainPlayer.Instance.GetToyDeployByPos(4);
		int cost;
		// 3 × 100 at level 1, 3 × 200 at level 2, and 100 left, short of level 3's 300
		Assert.Equal(3, slot.MoneyToLevelAndCost(1000, out cost));
		Assert.Equal(900, cost);
		Deploys(new[] { 4, 11, 300 });
		// An update for the same position changes the existing object in place, so a held
		// reference sees level 11.
		Assert.Same(slot, MainPlayer.Instance.GetToyDeployByPos(4));
		Assert.Equal(11, slot.level);
		// 1100 at level 11 makes level 12, the top
		Assert.Equal(12, slot.MoneyToLevelAndCost(100000, out cost));
		Assert.Equal(1100, cost);
		// No slot exists past level 12, so creating level 13 and asking for the level after 12
		// both give null.
		Assert.Null(ToyDeploy.Create(4, 13));
		Assert.Null(MainPlayer.Instance.GetNextToyDeployReference(ToyDeploy.Create(4, 12)));
	}
}

/*
 * Drives the client against a loopback server and checks what it builds from what it receives: the
 * asset loader's load order and callbacks, the treasure-map hint and direction, star records and
 * their fight value, and team-member records. xUnit makes a new instance for every test, so the
 * constructor reloads the config and replaces MainPlayer.Instance before any record arrives.
 * FromServer connects, sends its records in order and returns once its condition holds. Loads
 * reads the loader's progress from captured console output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using G9ZModel;
using UnityEngine;
using Xunit;

// Asset loading, the treasure map, star signs and team members, with the shipped config and tables.
public class AssetTests : LoopbackTest
{
	public AssetTests()
	{
		Global.LoadConfig();
		// A new MainPlayer for each test keeps stars and team members from an earlier test out of
		// the Single() checks below.
		MainPlayer.Instance = new MainPlayer();
	}

	// The server's side of the game connection: each record (made by its setter) in a frame.
	void FromServer(Func<bool> done, params (Proto.Msg.Id id, Action<IntPtr> set)[] records)
	{
		// The connection is made before any record is sent, and the method returns only once done
		// holds.
		Connect();
		foreach (var r in records)
			Send(r.id, r.set);
		TickUntil(done);
	}

	// The paths the asset loader loads from now on, in order.
	static List<string> Loads(StringWriter console)
	{
		// Only lines that start with "load " count. Substring(5) drops that prefix and Trim
		// removes a trailing \r or space, so "load res/a.go\r" gives "res/a.go". Each call rereads
		// the whole capture, so the count covers every load since Console.SetOut.
		return console.ToString().Split('\n').Where(l => l.StartsWith("load ")).Select(l => l.Substring(5).Trim()).ToList();
	}

	[Fact]
	public void LoadAssetLoadsTheBoneThenEachLookAndEquipResourceWithItsModelsThenCallsBack()
	{
		XYCoroutineEngine.Load();
		TextWriter stdout = Console.Out;
		var console = new StringWriter();
		// Console output is captured so the loader's "load" lines can be counted. The finally
		// restores the real writer even when LoadAsset or TickUntil throws.
		Console.SetOut(console);
		var calls = new List<string>();
		try
		{
			var role = new Role { ApprId = 9, Bone = "res/role/warrior.go", BaseLook = new[] { "res/equip/body.equip", "", "res/equip/body.equip" } };
			var sword = new ClientItem { refid = 7002, reference = Global.item_mgr.GetReference(7002) };
			var cr = new ClientRole(0) { IsKing = true, Camp = 1, Occupation = 0, MagicWeaponAppridID = 1 };
			// Each callback records how many loads had happened when it ran. The bone callback
			// sees only the bone, and the equip callback sees every load.
			new GameObject("role").AddComponent<AssetLoader>().LoadAsset(role, () => calls.Add("bone " + Loads(console).Count),
				() => calls.Add("equip " + Loads(console).Count), new[] { sword, null, sword }, cr);
			// Both callbacks must have run, and the equip one comes second.
			TickUntil(() => calls.Count == 2);
		}
		finally
		{
			Console.SetOut(stdout);
		}
		string[] body = { "res/equip/body.equip", "res/model/body.model", "res/role/body_bone.go", "res/mesh/body.mesh", "res/texture/body.tex", "res/effect/glow.go" };
		string[] weapon = { "res/equip/weapon.equip", "res/model/weapon.model", "res/mesh/weapon.mesh" };
		// the look and the sword once each; the king's robe (the body again) and the magic weapon (the sword's) as they come
		Assert.Equal(new[] { "res/role/warrior.go" }.Concat(body).Concat(weapon).Concat(body).Concat(weapon), Loads(console));
		// Worked count: 1 bone + 6 body + 3 weapon + 6 body + 3 weapon = 19, so the equip callback
		// runs only after the magic weapon's last load.
		Assert.Equal(new[] { "bone 1", "equip 19" }, calls);
	}

	[Fact]
	public void NoBoneIsLoadedForAMadeRoleObjectAndNothingToLoadCallsBackAtOnce()
	{
		XYCoroutineEngine.Load();
		var calls = new List<string>();
		var loader = new GameObject("role").AddComponent<AssetLoader>();
		// A null role never calls back; no "none" appears in the expected list.
		loader.LoadAsset(null, () => calls.Add("none"), () => calls.Add("none"));
		// Creating the role object for appearance 8 first is what makes the next LoadAsset skip
		// the bone for ApprId 8.
		RoleObject.CreateGameObject(new ClientRole(0) { Apprid = 8 }, false);
		loader.LoadAsset(new Role { ApprId = 8, Bone = "res/role/warrior.go" }, () => calls.Add("bone"), () => calls.Add("equip"));
		// UpdateEquip on a role with nothing to load calls back, and its entry comes ahead of
		// "bone" and "equip" in the list.
		loader.UpdateEquip(new ClientRole(0), () => calls.Add("update"));
		Engine.Run(1);
		// a role with no look or equipment to load is ready once its bone is
		Assert.Equal(new[] { "update", "bone", "equip" }, calls);
	}

	[Fact]
	public void ADungeonRecordRollsItsHintAndAMapShowsTheWayAndHowFar()
	{
		// a dungeon, monster, reward item or book that has no reference shows nothing
		foreach (var (type, set) in new (Proto.TreasuryMessage.Type, Action<IntPtr>)[] {
			(Proto.TreasuryMessage.Type.dungeon, d => Records.TreasuryMessage.Details.set_map_id(d, 999)),
			(Proto.TreasuryMessage.Type.monster, d => Records.TreasuryMessage.Details.set_monster_id(d, 999)),
			(Proto.TreasuryMessage.Type.effect, d => { Records.TreasuryMessage.Details.set_func_id(d, 30); Records.TreasuryMessage.Details.set_func_param(d, 999); }),
			(Proto.TreasuryMessage.Type.effect, d => { Records.TreasuryMessage.Details.set_func_id(d, 32); Records.TreasuryMessage.Details.set_func_param(d, 999); }) })
			Deliver(Proto.Msg.Id.TreasuryMessage, r => { Proto.TreasuryMessage.set_type(r, type); set(Proto.TreasuryMessage.get_details(r)); });
		// Records whose dungeon, monster or parameter id 999 has no reference must not open the
		// message UI.
		Assert.Null(GameObject.Find("GameMessgeUI"));

		// Map 101 has a reference, so this record opens the UI and rolls a hint built from the
		// player's name and the map's name.
		FromServer(() => GameObject.Find("GameMessgeUI"), (Proto.Msg.Id.TreasuryMessage, r =>
		{
			Proto.TreasuryMessage.set_type(r, Proto.TreasuryMessage.Type.dungeon);
			Records.TreasuryMessage.Details.set_name(Proto.TreasuryMessage.get_details(r), "张飞");
			Records.TreasuryMessage.Details.set_map_id(Proto.TreasuryMessage.get_details(r), 101);
		}));
		GameMessgeUI ui = GameObject.Find("GameMessgeUI").GetComponent<GameMessgeUI>();
		Assert.Equal("张飞挖宝时误入了洛阳", ui.rollLabel.text);

		// the map's spot: (100, 100) on map 101, a square of half-width 5
		var map = new ClientItem { refid = 7001, reference = Global.item_mgr.GetReference(7001) };
		// Logs in at (100, z) on the given map, so the map item is used from that spot.
		Action<int, float> at = (mapId, z) => Login(r => { Records.LoginResult.set_map(r, mapId); Records.LoginResult.set_x(r, 100); Records.LoginResult.set_z(r, z); });
		// z 116 is 16 from the spot's 100, beyond the half-width of 5, so the item answers
		// TREASURY_SOUTH_NEAR and the arrow shows "South".
		at(101, 116);
		Assert.Equal(ErrorCodes.TREASURY_SOUTH_NEAR, Treasury.UseTreasuryItem(map));
		Assert.Equal("South", ui.treasuryArrow.spriteName);
		Assert.Equal("洛阳城外埋着一箱宝物", ui.treasuryLabel.text);
		// z 104 is within 5 of 100, so the player stands on the spot: the item answers NONE and
		// IsTreasuryRange is true.
		at(101, 104);
		Assert.Equal(ErrorCodes.NONE, Treasury.UseTreasuryItem(map));
		Assert.True(Treasury.IsTreasuryRange());
		// On map 0 the same coordinates give ITEM_NOT_IS_MAP, because the item's spot is on map
		// 101.
		at(0, 104);
		Assert.Equal(ErrorCodes.ITEM_NOT_IS_MAP, Treasury.UseTreasuryItem(map));
	}

	[Fact]
	public void AStarRecordIsReadAndItsFightValueTakesItsLevelsFactor()
	{
		// The type 8 record is sent first and the type 2 record second, yet only the type 2 star
		// remains.
		FromServer(() => MainPlayer.Instance.stars.Count > 0,
			(Proto.Msg.Id.Stars, r => { Records.Stars.set_type_id(r, 8); Records.Stars.set_level(r, 1); }),
			(Proto.Msg.Id.Stars, r => { Records.Stars.set_type_id(r, 2); Records.Stars.set_level(r, 2); Records.Stars.set_exp(r, 30); }));
		ClientStars star = MainPlayer.Instance.stars.Values.Single();
		Assert.Equal((2, 2, 30), (star.Ref, (int)star.level, star.exp));
		// star_pojun[2] is 12000 ten-thousandths of 2000000
		Assert.Equal(2400000, star.GetFightValue());
		// Raising the level to 3 makes the fight value 0 with the shipped table.
		star.level = 3;
		Assert.Equal(0, star.GetFightValue());
	}

	[Fact]
	public void TeamMembersAreReadAndTheirCurrentInfoUpdatesThem()
	{
		// The condition waits for member 5's HP to reach 500, so it holds only after the last
		// record has been applied.
		FromServer(() => MainPlayer.Instance.teamMembers.Count > 0 && MainPlayer.Instance.teamMembers[5].Hp == 500,
			(Proto.Msg.Id.Team_MemberInfo, r =>
			{
				Records.Team.MemberInfo.set_sn(r, 5);
				Records.Team.MemberInfo.set_name(r, "关羽");
				Records.Team.MemberInfo.set_occupation(r, 1);
				Records.Team.MemberInfo.set_camp(r, 2);
				Records.Team.MemberInfo.set_level(r, 30);
				Records.Team.MemberInfo.set_hp(r, 800);
				Records.Team.MemberInfo.set_maxhp(r, 1000);
				Records.Team.MemberInfo.set_x(r, 1.5f);
				Records.Team.MemberInfo.set_y(r, 2.5f);
			}),
			(Proto.Msg.Id.Team_MemberCurrentInfo, r => { Records.Team.MemberCurrentInfo.set_sn(r, 6); Records.Team.MemberCurrentInfo.set_hp(r, 1); }),
			(Proto.Msg.Id.Team_MemberCurrentInfo, r =>
			{
				Records.Team.MemberCurrentInfo.set_sn(r, 5);
				Records.Team.MemberCurrentInfo.set_hp(r, 500);
				Records.Team.MemberCurrentInfo.set_maxhp(r, 1200);
				Records.Team.MemberCurrentInfo.set_level(r, 31);
				Records.Team.MemberCurrentInfo.set_x(r, 3f);
				Records.Team.MemberCurrentInfo.set_y(r, 4f);
			}));
		// The update for sn 6 matches no known member and adds none, so exactly one member
		// remains. Its online flag stays false because no record set it.
		TeamMember m = MainPlayer.Instance.teamMembers.Values.Single();
		Assert.Equal((5, "关羽", 1, 2, false), (m.Sn, m.Name, m.Occupation, m.Camp, m.online));
		// Current info replaces level, HP, max HP and position, while name, occupation and camp
		// keep the first record's values.
		Assert.Equal((31, 500, 1200, 3f, 4f), (m.Level, m.Hp, m.MaxHp, m.x, m.y));
	}
}

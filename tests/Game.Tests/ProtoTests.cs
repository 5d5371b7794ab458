/*
 * Each test creates records, fills them through set_, add_ and nested getters, and serializes them
 * into unmanaged memory. It then parses those bytes into new records and compares them field by
 * field. Every record is freed with its type's Free. RoundTrip frees only its scratch buffer and
 * hands the parsed record to the caller to free.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

// libproto through the game's Proto bindings: records built with set_/add_, sent as bytes, read back.
public class ProtoTests
{
	// Serializes from into an unmanaged buffer and parses those bytes into a new record.
	internal static IntPtr RoundTrip(IntPtr from, Func<IntPtr> create, Func<IntPtr, IntPtr, int, int> serialize, Func<IntPtr, IntPtr, int, int> parse)
	{
		// 1024 bytes is enough for the small records here; serialize returns 0 when the buffer is
		// too small, which the n > 0 assert would catch.
		IntPtr buf = Marshal.AllocHGlobal(1024), to = create();
		int n = serialize(from, buf, 1024);
		Assert.True(n > 0);
		// Parse returns 1 on success and 0 on truncated input.
		Assert.Equal(1, parse(to, buf, n));
		Marshal.FreeHGlobal(buf);
		return to;
	}

	[Fact]
	public void ParsedRecordReadsBackEveryFieldKind()
	{
		IntPtr toy = Proto.ToyData.Create();
		// The serial needs more than 32 bits, so it exercises the 64-bit field.
		Proto.ToyData.set_sn(toy, 0x1234567890AL);
		Proto.ToyData.set_level(toy, 42);
		Proto.ToyData.set_name(toy, "赤兔马 No.1");
		// get_skills creates the nested record on first access, so has_skills becomes true even
		// before anything is added.
		Assert.False(Proto.ToyData.has_skills(toy));
		IntPtr skills = Proto.ToyData.get_skills(toy);
		Assert.True(Proto.ToyData.has_skills(toy));
		Proto.ToySkillArray.add_index(skills, 3);
		Proto.ToySkillArray.add_index(skills, 5);
		// Each add_skill appends a new element, so ref_id lands on skill 0 and exp on skill 1.
		Proto.ToySkillData.set_ref_id(Proto.ToySkillArray.add_skill(skills), 901);
		Proto.ToySkillData.set_exp(Proto.ToySkillArray.add_skill(skills), 77);
		IntPtr toy2 = RoundTrip(toy, Proto.ToyData.Create, Proto.ToyData.Serialize, Proto.ToyData.Parse);
		Assert.Equal(0x1234567890AL, Proto.ToyData.get_sn(toy2));
		Assert.Equal(42, Proto.ToyData.get_level(toy2));
		Assert.Equal("赤兔马 No.1", Proto.ToyData.get_name(toy2));
		IntPtr skills2 = Proto.ToyData.get_skills(toy2);
		Assert.Equal(2, Proto.ToySkillArray.index_size(skills2));
		Assert.Equal(5, Proto.ToySkillArray.get_index(skills2, 1));
		Assert.Equal(2, Proto.ToySkillArray.skill_size(skills2));
		Assert.Equal(901, Proto.ToySkillData.get_ref_id(Proto.ToySkillArray.get_skill(skills2, 0)));
		Assert.Equal(77, Proto.ToySkillData.get_exp(Proto.ToySkillArray.get_skill(skills2, 1)));

		IntPtr list = Proto.OfficialPositionList.Create();
		IntPtr op = Proto.OfficialPositionList.add_op(list);
		// 4000000000 is above int's range, which tests the unsigned field.
		Proto.OfficialPosition.set_logout_time(op, 4000000000u);
		Proto.OfficialPosition.set_name(op, "丞相𠀀");
		IntPtr list2 = RoundTrip(list, Proto.OfficialPositionList.Create, Proto.OfficialPositionList.Serialize, Proto.OfficialPositionList.Parse);
		IntPtr op2 = Proto.OfficialPositionList.get_op(list2, 0);
		Assert.Equal(4000000000u, Proto.OfficialPosition.get_logout_time(op2));
		Assert.Equal("丞相𠀀", Proto.OfficialPosition.get_name(op2));

		IntPtr deploy = Proto.C2SToy.SetDeploy.Create();
		Proto.C2SToy.SetDeploy.set_onekey(deploy, true);
		IntPtr deploy2 = RoundTrip(deploy, Proto.C2SToy.SetDeploy.Create, Proto.C2SToy.SetDeploy.Serialize, Proto.C2SToy.SetDeploy.Parse);
		Assert.True(Proto.C2SToy.SetDeploy.get_onekey(deploy2));

		IntPtr trade = Proto.NPCChat.TradeResult.Create();
		Proto.NPCChat.TradeResult.set_type(trade, Proto.NPCChat.TradeType.TradeBuyItemMaster);
		IntPtr trade2 = RoundTrip(trade, Proto.NPCChat.TradeResult.Create, Proto.NPCChat.TradeResult.Serialize, Proto.NPCChat.TradeResult.Parse);
		Assert.Equal(Proto.NPCChat.TradeType.TradeBuyItemMaster, Proto.NPCChat.TradeResult.get_type(trade2));

		// Frees each source record and its parsed copy.
		foreach (IntPtr p in new[] { toy, toy2 })
			Proto.ToyData.Free(p);
		Proto.OfficialPositionList.Free(list);
		Proto.OfficialPositionList.Free(list2);
		Proto.C2SToy.SetDeploy.Free(deploy);
		Proto.C2SToy.SetDeploy.Free(deploy2);
		Proto.NPCChat.TradeResult.Free(trade);
		Proto.NPCChat.TradeResult.Free(trade2);
	}

	[Fact]
	public void HasOnlyForSetFieldsClearEmptiesCopyFromCopies()
	{
		IntPtr a = Proto.ToyData.Create(), b = Proto.ToyData.Create();
		Proto.ToyData.set_name(a, "白虎");
		// Setting level to 0 still marks it present, so has_ reports fields that were set, not
		// fields with non-default values.
		Proto.ToyData.set_level(a, 0);
		Proto.ToySkillArray.add_index(Proto.ToyData.get_skills(a), 9);
		Assert.True(Proto.ToyData.has_name(a));
		Assert.True(Proto.ToyData.has_level(a));
		Assert.False(Proto.ToyData.has_sn(a));
		Assert.False(Proto.ToyData.has_exp(a));

		// The first argument is the target: b receives a's fields, including the nested skills.
		Proto.ToyData.CopyFrom(b, a);
		Assert.Equal("白虎", Proto.ToyData.get_name(b));
		Assert.True(Proto.ToyData.has_level(b));
		Assert.Equal(9, Proto.ToySkillArray.get_index(Proto.ToyData.get_skills(b), 0));

		// Clear empties a but not b, which keeps its own copy; a cleared string reads as empty.
		Proto.ToyData.Clear(a);
		Assert.False(Proto.ToyData.has_name(a));
		Assert.False(Proto.ToyData.has_skills(a));
		Assert.Equal("", Proto.ToyData.get_name(a));
		Proto.ToyData.set_exp(a, 5);
		Assert.Equal(5, Proto.ToyData.get_exp(a));
		Assert.Equal("白虎", Proto.ToyData.get_name(b));
		Proto.ToyData.Free(a);
		Proto.ToyData.Free(b);
	}

	[Fact]
	public void TruncatedParseFailsAndTooSmallSerializeReturnsZero()
	{
		IntPtr name = Proto.Name.Create(), other = Proto.Name.Create();
		Proto.Name.set_name(name, "关羽");
		IntPtr buf = Marshal.AllocHGlobal(64);
		int n = Proto.Name.Serialize(name, buf, 64);
		// 8 bytes: one tag byte, one length byte, and 6 UTF-8 bytes for the two characters at
		// three bytes each.
		Assert.Equal(2 + 6, n);
		// One byte short makes Serialize return 0, and parsing n - 1 bytes returns 0 as well.
		Assert.Equal(0, Proto.Name.Serialize(name, buf, n - 1));
		Assert.Equal(n, Proto.Name.Serialize(name, buf, n));
		Assert.Equal(0, Proto.Name.Parse(other, buf, n - 1));
		Assert.Equal(1, Proto.Name.Parse(other, buf, n));
		Assert.Equal("关羽", Proto.Name.get_name(other));
		Marshal.FreeHGlobal(buf);
		Proto.Name.Free(name);
		Proto.Name.Free(other);
	}
}

/*
 * Checks the shipped config's plain lookups: title expiry measured against the server tick, and
 * the names behind item kinds, assist categories, occupations and guild ranks, including what
 * unknown codes fall back to.
 */
using XMLDATA;
using Xunit;

public class ConfigTests : SceneTest
{
	[Fact]
	public void TitlesExpireAtTheirTickUnlessPermanent()
	{
		Title title = Title.Create(7, 100);
		Assert.False(title.IsExpired());
		// The range allows one tick to pass between Create and the read.
		Assert.InRange(title.TimeRemain, 99, 100);
		Assert.True(Title.Create(7, 0).IsExpired());
		Assert.True(Title.Create(7, -5).TimeRemain <= -5);
		// An expire_time of -1 marks a title that never expires, and it reports -1 remaining.
		var permanent = new Title { ID = 7, expire_time = -1 };
		Assert.False(permanent.IsExpired());
		Assert.Equal(-1, permanent.TimeRemain);
	}

	[Fact]
	public void KindsOccupationsAndRanksGiveTheirNames()
	{
		Assert.Equal("头盔", ItemKind3.GetEquipPartName(ItemKind3.EQUIP_PROTECTION_HEAD));
		Assert.Equal("武器", ItemKind3.GetEquipPartName(ItemKind3.EQUIP_ARMS_WEAPON));
		Assert.Equal("", ItemKind3.GetEquipPartName(ItemKind3.MAX_EQUIP));
		Assert.Equal("我要铜钱", EditorEnumDescribe<AssistCategory>.GetName(AssistCategory.MONEY));
		Assert.Equal("", EditorEnumDescribe<AssistCategory>.GetName(99));

		Assert.Equal("霓裳", RoleOccupation.ToString(RoleOccupation.DANCER));
		Assert.Equal("无职业", RoleOccupation.ToString(RoleOccupation.NONE));
		// The unknown occupation 7 gets the NONE name. The unknown rank 99 gets the member name,
		// and ToInt(null) gives MEMBER.
		Assert.Equal("无职业", RoleOccupation.ToString(7));

		Assert.Equal("帮主", GroupMemberType.ToString(GroupMemberType.LEADER));
		Assert.Equal("帮众", GroupMemberType.ToString(99));
		Assert.Equal(GroupMemberType.VICE_LEADER, GroupMemberType.ToInt("副帮主"));
		Assert.Equal(GroupMemberType.MEMBER, GroupMemberType.ToInt(null));
		Assert.True(GroupMemberType.IsHaveApproval(GroupMemberType.RECRUITED));
		Assert.False(GroupMemberType.IsHaveCompetence(GroupMemberType.RECRUITED));
		Assert.False(GroupMemberType.IsHaveApproval(GroupMemberType.ELITE));
	}
}

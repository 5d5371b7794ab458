/*
 * Keeps one team member's identity, stats and map position. Create fills it from a member-info
 * proto, and UpdateMemberData later refreshes only the changing values from a current-info proto.
 */
using System;

public class TeamMember
{
	
	public TeamMember ()
	{
	}
	
	public int Sn { get; set; }
	
	public string Name { get; set; }
	
	public int Occupation { get; set; }
	
	public int Camp { get; set; }
	
	public int Level { get; set; }
	
	public int Hp { get; set; }
	
	public int MaxHp { get; set; }
	
	public float x { get; set; }
	
	public float y { get; set; }
	
	public bool online { get; set; }

	/// <summary>
	/// online is not read here, so a new member starts with it false.
	/// </summary>
	public static TeamMember Create (IntPtr obj)
	{
		return new TeamMember () {
				Sn = Proto.Team.MemberInfo.get_sn (obj),
				Name = Proto.Team.MemberInfo.get_name (obj),
				Occupation = Proto.Team.MemberInfo.get_occupation (obj),
				Camp = Proto.Team.MemberInfo.get_camp (obj),
				Level = Proto.Team.MemberInfo.get_level (obj),
				Hp = Proto.Team.MemberInfo.get_hp (obj),
				MaxHp = Proto.Team.MemberInfo.get_maxhp (obj),
				x = Proto.Team.MemberInfo.get_x (obj),
				y = Proto.Team.MemberInfo.get_y (obj),
		};
	}

	/// <summary>
	/// Sn, Name, Occupation, Camp and online keep their values.
	/// </summary>
	public void UpdateMemberData (IntPtr obj)
	{
		this.Hp = Proto.Team.MemberCurrentInfo.get_hp (obj);
		this.MaxHp = Proto.Team.MemberCurrentInfo.get_maxhp (obj);
		this.Level = Proto.Team.MemberCurrentInfo.get_level (obj);
		this.x = Proto.Team.MemberCurrentInfo.get_x (obj);
		this.y = Proto.Team.MemberCurrentInfo.get_y (obj);
	}
}

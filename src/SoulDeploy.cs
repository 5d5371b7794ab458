/*
 * Holds a soul deploy slot's position, level and spirit progress with its reference from
 * Global.deploy_property, sorts slots, and estimates what money would buy.
 */
using System;


public class SoulDeploy:IComparable<SoulDeploy>
{
	public SoulDeployReference Prop;
	public int pos;
	public int level;
	public int spirit_value;
	public SoulDeploy()
	{
	}
	public int PropAddRate {
		get {
			return Prop.PropAddRate;
		}
	}
	/// <summary>
	/// Returns null when Global.deploy_property has no entry for this position and level.
	/// </summary>
	public static SoulDeploy Create (int dpos, int level)
	{
		SoulDeploy d = new SoulDeploy ();
		d.pos = dpos;
		d.Prop = Global.deploy_property [dpos, level];
		d.level = level;
		d.spirit_value = 0;
		if (d.Prop == null) {
			return null;
		}
		return d;
	}
	public static SoulDeploy ReadFromProto (System.IntPtr obj)
	{
		SoulDeploy d = new SoulDeploy ();
		d.pos = Proto.Deploy.get_pos (obj);
		d.level = Proto.Deploy.get_level (obj);
		d.spirit_value = Proto.Deploy.get_spirit (obj);
		d.Prop = Global.deploy_property [d.pos, d.level];
		if (d.Prop == null) {
			return null;
		}
		return d;
	}
	/// <summary>
	/// Sorts higher levels first, and equal levels by ascending OpenLevel of their references.
	/// </summary>
	public int CompareTo (SoulDeploy other)
	{
		int res = other.level - this.level;
		if (res == 0) {
			res = this.Prop.OpenLevel - other.Prop.OpenLevel;
		}
		return res;
	}
	/// <summary>
	/// Simulates upgrades without changing the slot: each step costs CostMoney and adds AddSpirit,
	/// and reaching NextLevelSpirit raises the level and resets spirit to 0, dropping any surplus.
	/// With cost 100, gain 10, need 30 and money 350 from spirit 0, the result is one level up and
	/// cost_money 300.
	/// </summary>
	public int MoneyToLevelAndCost (int money, out int cost_money)
	{
		cost_money = 0;
		int curLevel = this.level;
		int cur_spirit_value = this.spirit_value;
		SoulDeployReference re = Global.deploy_property [this.pos, curLevel];
		while(money >= re.CostMoney && curLevel < 12)
		{
			cost_money += re.CostMoney;
			money -= re.CostMoney;
			cur_spirit_value += re.AddSpirit;
			if (cur_spirit_value >= re.NextLevelSpirit) {
				curLevel++;
				cur_spirit_value = 0;
				re = Global.deploy_property [this.pos, curLevel];
			}
		}
		return curLevel;
	}
}

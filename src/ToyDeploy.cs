/*
 * Same slot model as the soul deploy but backed by Global.toy_deploy_property: position, level and
 * spirit progress with a reference, creation and proto reading that return null for an unknown
 * position and level, an upgrade estimate and a sort order.
 */
using System;


public class ToyDeploy:IComparable<ToyDeploy>
{
	public ToyDeployReference Prop;
	public int pos;
	public int level;
	public int spirit_value;
	public ToyDeploy()
	{
	}
	public int PropAddRate {
		get {
			return Prop.PropAddRate;
		}
	}
	public static ToyDeploy Create (int pos, int level)
	{
		ToyDeploy deploy = new ToyDeploy ();
		deploy.Prop = Global.toy_deploy_property [pos, level];
		if (deploy.Prop == null) {
			return null;
		}
		deploy.pos = pos;

		deploy.level = level;
		deploy.spirit_value = 0;
		return deploy;
	}
	public static ToyDeploy ReadFromProto (System.IntPtr obj)
	{
		ToyDeploy deploy = new ToyDeploy ();
		deploy.pos = Proto.ToyDeploy.get_pos (obj);
		deploy.level = Proto.ToyDeploy.get_level (obj);
		deploy.spirit_value = Proto.ToyDeploy.get_spirit (obj);
		deploy.Prop = Global.toy_deploy_property [deploy.pos, deploy.level];
		if (deploy.Prop == null) {
			MyDebug.Log("toyDeployReference error，pos：" + deploy.pos + "level" + deploy.level);
			return null;
		}
		return deploy;
	}
	
	/// <summary>
	/// Unlike the soul version, the step that reaches level 12 or a missing next entry still counts
	/// toward cost_money, the simulation then returns at once, and spirit resets only after a valid
	/// next entry is found.
	/// </summary>
	public int MoneyToLevelAndCost (int money, out int cost_money)
	{
		cost_money = 0;
		
		int curLevel = this.level;
		int cur_spirit_value = this.spirit_value;
		
		ToyDeployReference re = Global.toy_deploy_property [this.pos, curLevel];
		
		while (money >= re.CostMoney) {
			money -= re.CostMoney;
			cur_spirit_value += re.AddSpirit;
			
			cost_money += re.CostMoney;
			
			if (cur_spirit_value >= re.NextLevelSpirit) {
				curLevel++;
				if (curLevel >= 12) {
					return curLevel;
				}
				
				re = Global.toy_deploy_property [this.pos, curLevel];
				if (re == null) {
					return curLevel;
				}
				
				cur_spirit_value = 0;
			}
		}
		
		return curLevel;
	}

	/// <summary>
	/// Higher levels first, and equal levels by ascending position.
	/// </summary>
	public int CompareTo (ToyDeploy other)
	{
		int res = other.level - this.level;
		if (res == 0) {
			res = this.pos - other.pos;
		}
		return res;
	}
}

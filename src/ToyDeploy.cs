using System;


/// <summary>
/// Pet deploy slot. It sorts by level descending, then by position ascending.
/// </summary>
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
	/// <summary>
	/// Returns null when no property entry exists; pos and level are set only on success.
	/// </summary>
	public static ToyDeploy Create (int pos, int level)
	{
		ToyDeploy pro = new ToyDeploy ();
		pro.Prop = Global.toy_deploy_property [pos, level];
		if (pro.Prop == null) {
			return null;
		}
		pro.pos = pos;

		pro.level = level;
		pro.spirit_value = 0;
		return pro;
	}
	public static ToyDeploy ReadFromProto (System.IntPtr obj)
	{
		ToyDeploy pro = new ToyDeploy ();
		pro.pos = Proto.ToyDeploy.get_pos (obj);
		pro.level = Proto.ToyDeploy.get_level (obj);
		pro.spirit_value = Proto.ToyDeploy.get_spirit (obj);
		pro.Prop = Global.toy_deploy_property [pro.pos, pro.level];
		if (pro.Prop == null) {
			MyDebug.Log("toyDeployReference error，pos：" + pro.pos + "level" + pro.level);
			return null;
		}
		return pro;
	}
	
	/// <summary>
	/// Simulates paid upgrades. It stops at level 12 or when the next level has no entry. Each step
	/// is charged at the level in effect when it is paid.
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

	public int CompareTo (ToyDeploy other)
	{
		int res = other.level - this.level;
		if (res == 0) {
			res = this.pos - other.pos;
		}
		return res;
	}
}

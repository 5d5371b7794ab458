/// <summary>
/// 宠物一个等级的属性, 外观, 升到下一级所需的经验和元宝
/// </summary>
public class ToyLevelUpConfig
{
	/// <summary>
	/// These thirteen stat fields share names with RolePropertyConfig's properties, but here they
	/// are public fields in a different order.
	/// </summary>
	public int max_hp;
	public int atk;
	public int def;
	public int hit;
	public int dodge;
	public int crit;
	public int crit_avoid;
	public int wind_atk;
	public int wind_def;
	public int fire_atk;
	public int fire_def;
	public int thunder_atk;
	public int thunder_def;
	public int NeedExp;
	public int AmountLevelUpCost;
	public int ApprId;
}

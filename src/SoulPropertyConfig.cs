/// <summary>
/// 战魂属性: a companion's stats (and the seconds it fights), as the server works them out.
/// </summary>
public class SoulPropertyConfig
{
	public int max_hp;
	public int normal_atk;
	public int normal_def;
	public int hit_value;
	public int dodge_value;
	public int crit_value;
	public int critavoid_value;
	public int turn_time;
}

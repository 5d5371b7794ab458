/// <summary>
/// 战魂表的一行: a companion form. CD is the call-up cooldown in milliseconds, counted from the
/// call-up; turn_time the seconds the companion fights once called; Star 10 marks the forms a
/// companion evolves into.
/// </summary>
public class SoulReference
{
	public int ID;
	public string Name;
	public int Quality;
	public int Star;
	// 模型外观
	public int ApprId;
	public int CD;
	public int turn_time;
}

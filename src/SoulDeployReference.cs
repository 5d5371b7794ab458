/// <summary>
/// 战魂阵位表的一行: deploy slot Pos at Level. Each paid step costs CostMoney and adds AddSpirit;
/// NextLevelSpirit spirit makes the next level. PropAddRate is the slot's bonus, OpenLevel the
/// player level that opens it.
/// </summary>
public class SoulDeployReference
{
	public int Pos;
	public int Level;
	public int PropAddRate;
	public int OpenLevel;
	public int CostMoney;
	public int AddSpirit;
	public int NextLevelSpirit;
}

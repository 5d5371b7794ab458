/// <summary>
/// 宠物阵法表的一行: slot pos at level; practising costs CostMoney and adds AddSpirit, and
/// NextLevelSpirit spirit makes the next level. The slot opens at the player's OpenLevel.
/// </summary>
public class ToyDeployReference
{
	public int pos;
	public int level;
	public int OpenLevel;
	public int CostMoney;
	public int AddSpirit;
	public int NextLevelSpirit;
	// 属性加成 (万分比)
	public int PropAddRate;
}

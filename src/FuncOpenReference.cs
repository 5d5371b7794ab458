/// <summary>
/// 功能开放表的一行: the quest that opens function ID.
/// </summary>
public class FuncOpenReference
{
	public int ID;
	public int Quest;
}

/// <summary>
/// 任务表的一行
/// </summary>
public class QuestReference
{
	public int ID;
	public string Name;
}

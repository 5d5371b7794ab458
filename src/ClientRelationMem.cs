/// <summary>
/// 好友关系中的一个玩家: a friend, a blocked player or a player found by name, as the server sends it.
/// </summary>
public class ClientRelationMem
{
	public int YourSN;
	public string YourName;
	public int YourLevel;
	public bool OnLine;
	public int YourCamp;
	public int YourOccupation;
	public int YourFightValue;

	public static ClientRelationMem Read(System.IntPtr mem)
	{
		return new ClientRelationMem
		{
			YourSN = Proto.RelationMem.get_sn(mem),
			YourName = Proto.RelationMem.get_name(mem),
			YourLevel = Proto.RelationMem.get_level(mem),
			OnLine = Proto.RelationMem.get_online(mem),
			YourCamp = Proto.RelationMem.get_camp(mem),
			YourOccupation = Proto.RelationMem.get_occupation(mem),
			YourFightValue = Proto.RelationMem.get_fight_value(mem),
		};
	}
}

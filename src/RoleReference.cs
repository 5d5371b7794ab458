/// <summary>
/// 角色表的一行 (monsters, NPCs)
/// </summary>
public class RoleReference
{
	public int ID;
	public string Name;
}

/// <summary>
/// 客户端角色: a role as the client shows it (the player, a companion, a pet), by its look.
/// </summary>
public class ClientRole
{
	// 角色种类 (the screens make companions with 0, pets with 2)
	public readonly int type;
	// 外观
	public int Apprid;
	public int Camp;
	public int Occupation;
	// 是否国王 (kings wear the king's look)
	public bool IsKing;
	// 神兵外观 (0: none)
	public int MagicWeaponAppridID;

	public ClientRole(int type)
	{
		this.type = type;
	}
}

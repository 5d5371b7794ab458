/// <summary>
/// 神兵表的一行: a magic weapon look (ClientRole.MagicWeaponAppridID) and its equip resource.
/// </summary>
public class GodWeaponReference
{
	public int ID;
	public string Resource;
}

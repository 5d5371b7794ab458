namespace JaldeLio.Table
{
	/// <summary>
	/// 装备类别 (the item table's IK3): 0..9 are the slots the forge works on (ItemKind3 head .. weapon);
	/// the categories after them (10 ..) are left out of its list.
	/// </summary>
	public enum EquipCategory
	{
		temp = 10,
		pet = 11,
		pet_halo = 12,
		pet_ride = 13,
		pet_skin = 14,
	}
}

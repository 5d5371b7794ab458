namespace JaldeLio.Table
{
	/// <summary>
	/// 物品大类 (the item table's IK1, ItemKind1)
	/// </summary>
	public enum ItemType
	{
		Equipment = ItemKind1.EQUIP,
	}
}

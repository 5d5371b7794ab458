/// <summary>
/// 物品类型的显示名
/// </summary>
public class ItemKindDisplay
{
	/// <summary>
	/// The EditorEnum name of the ItemKind3 kind ("头盔"); empty for a kind without one.
	/// </summary>
	public static string GetItemKind3Name(int kind)
	{
		return EditorEnumDescribe<ItemKind3>.GetName(kind);
	}
}

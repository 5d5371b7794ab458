/// <summary>
/// 群英精华树的子ID (C2SActivity.GroupTree.subid)
/// </summary>
public enum SubGroupTree
{
	C2S_UPDATE_TREE_INFO = 2,
}

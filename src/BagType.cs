namespace JaldeLio
{
	/// <summary>
	/// 包裹类型: where an item lies. The forge lists the higher value first (worn gear before the bag).
	/// </summary>
	public enum BagType
	{
		PACK_PACKAGE = 0,	// 背包
		BODY_PACKAGE = 1,	// 身上
	}
}

/// <summary>
/// 限时抢购配置查询 (GameConfig.tl_purchase_config)
/// </summary>
public static class MiscTLPurchaseProxy
{
	/// <summary>
	/// How many tiers can be bought (0 without any).
	/// </summary>
	public static int GetCount()
	{
		PurchaseItemConfig[] data = Global.config.tl_purchase_config.data;
		return data == null ? 0 : data.Length;
	}
}

/// <summary>
/// 充值配置查询 (GameConfig.pay): how many ingots (元宝) a yuan buys, and the store product an amount (in fen) buys.
/// </summary>
public static class MiscPayConfig
{
	public static PayConfig config
	{
		get { return Global.config.pay; }
	}

	/// <summary>The store's product of this price (the config's product list); null when none costs it.</summary>
	public static string Amount2ProductId(int amount)
	{
		if (config.Products != null)
			foreach (PayProduct p in config.Products)
				if (p.Amount == amount)
					return p.ProductId;
		return null;
	}
}

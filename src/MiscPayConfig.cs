/// <summary>
/// 充值配置: how many ingots (元宝) a yuan buys, and the store product an amount (in fen) buys.
/// </summary>
public class MiscPayConfig
{
	public static MiscPayConfig config = new MiscPayConfig();
	/// <summary>元宝 a yuan.</summary>
	public int RMB_amount = 10;

	/// <summary>The store's product of this price: one product a price in yuan.</summary>
	public static string Amount2ProductId(int amount)
	{
		return "yuanbao_" + amount / 100;
	}
}

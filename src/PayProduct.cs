/// <summary>
/// 充值商品: the store's product id of a price (in fen).
/// </summary>
public class PayProduct
{
	public int Amount { get; set; }
	public string ProductId { get; set; }
}

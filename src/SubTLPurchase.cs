/// <summary>
/// 商城推荐的子ID (C2SActivity.TLPurchase.subid)
/// </summary>
public enum SubTLPurchase
{
	S2C_TL_PURCHASE = 2,
}

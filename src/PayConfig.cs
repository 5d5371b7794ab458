using System.ComponentModel;

/// <summary>
/// 充值配置 (GameConfig.pay)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class PayConfig
{
	// 一元兑换的元宝
	public int RMB_amount { get; set; }
	// 商店的充值商品 (价格: 分)
	public PayProduct[] Products { get; set; }
}

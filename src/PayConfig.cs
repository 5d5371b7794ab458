using System.ComponentModel;

/// <summary>
/// 充值配置 (GameConfig.pay)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class PayConfig
{
}

using System.ComponentModel;

/// <summary>
/// 福袋 (GameConfig.luckly_bag)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class TLLucklyBagConfig
{
}

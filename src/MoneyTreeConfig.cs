using System.ComponentModel;

/// <summary>
/// 摇钱树配置 (GameConfig.money_tree)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class MoneyTreeConfig
{
}

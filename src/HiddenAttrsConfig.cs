using System.ComponentModel;

/// <summary>
/// 装备隐藏属性 (GameConfig.hidden_attr_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class HiddenAttrsConfig
{
}

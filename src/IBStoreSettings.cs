using System.ComponentModel;

/// <summary>
/// IB商城配置 (GameConfig.store_setting)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class IBStoreSettings
{
}

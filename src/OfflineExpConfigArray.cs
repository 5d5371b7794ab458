using System.ComponentModel;

/// <summary>
/// 离线配置 (GameConfig.offlineExp_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class OfflineExpConfigArray
{
}

using System.ComponentModel;

/// <summary>
/// 开服七天礼配置 (GameConfig.open_server_gift)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class OpenServerGiftConfig
{
}

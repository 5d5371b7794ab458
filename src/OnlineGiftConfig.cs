using System.ComponentModel;

/// <summary>
/// 在线礼包 (GameConfig.online_gift): one entry per gift, in the order they are given.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class OnlineGiftConfig
{
    [Description("在线时长(秒)")]
    public int[] info { get; set; }
}

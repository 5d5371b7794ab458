using System.ComponentModel;

/// <summary>
/// 渠道优先级 (GameConfig.channel_priority)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class ChannelPriority
{
}

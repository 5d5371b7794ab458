using System.ComponentModel;

/// <summary>
/// 回归反馈 (GameConfig.feed_back)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class FeedbackConfig
{
}

using System.ComponentModel;

/// <summary>
/// 答题配置 (GameConfig.question)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class QuestionConfig
{
}

using System.ComponentModel;

/// <summary>
/// 信息提示 (GameConfig.allpromptconfig)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class AllPromptConfig
{
}

using System.ComponentModel;

/// <summary>
/// 帮会任务配置 (GameConfig.group_quest_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class GroupQuestConfig
{
}

using System.ComponentModel;

/// <summary>
/// 剧情副本 (GameConfig.story_dungeon)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class StoryDungeonConfig
{
}

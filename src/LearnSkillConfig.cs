using System.ComponentModel;

/// <summary>
/// 技能学习 (GameConfig.learn_skill)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class LearnSkillConfig
{
}

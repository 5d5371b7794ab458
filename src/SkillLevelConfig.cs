/// <summary>
/// 技能一个等级的效果数值
/// </summary>
public class SkillLevelConfig
{
	public int[] EffectValue;
}

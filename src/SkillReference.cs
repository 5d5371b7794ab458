/// <summary>
/// 技能表的一行. LevelConfig[level - 1] holds a level's effect values.
/// </summary>
public class SkillReference
{
	public int ID;
	public string Name;
	public string IconFile;
	// 技能说明; EffectDesc takes the level's effect values ({0}, {1}, ...)
	public string SkillDesc;
	public string EffectDesc;
	// 群攻, 对友方, 对敌方
	public bool IsAOE;
	public bool CastOnSelf;
	public bool CastOnEnemy;
	// 冷却 (毫秒)
	public int CD;
	public SkillLevelConfig[] LevelConfig;
}

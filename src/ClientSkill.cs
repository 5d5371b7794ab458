using System;

/// <summary>
/// 技能: a skill the client holds at a level. ProcessEffect picks the level's effect values.
/// </summary>
public abstract class ClientSkill
{
	public short refid;
	public int level;
	public SkillReference reference;
	public SkillLevelConfig curLevelEffect_;

	public bool IsAOE { get { return reference.IsAOE; } }
	public bool CastOnSelf { get { return reference.CastOnSelf; } }
	public bool CastOnEnemy { get { return reference.CastOnEnemy; } }
	public int CD { get { return reference.CD; } }

	public abstract void Read(IntPtr obj);

	/// <summary>
	/// The current level's effect values; null when the table has no entry for the level.
	/// </summary>
	public void ProcessEffect()
	{
		SkillLevelConfig[] levels = reference.LevelConfig;
		curLevelEffect_ = (levels != null && level >= 1 && level <= levels.Length) ? levels[level - 1] : null;
	}
}

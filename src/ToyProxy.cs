/// <summary>
/// 宠物配置查询 (GameConfig.toy_config)
/// </summary>
public static class ToyProxy
{
	public static ToyConfig config
	{
		get { return Global.config.toy_config; }
	}

	/// <summary>
	/// The learn config of a skill, or null when no entry has that skillID.
	/// </summary>
	public static ToySkillLearnConfig GetSkillConfig(int skillId)
	{
		if (config.skillConfig != null)
		{
			foreach (ToySkillLearnConfig skill in config.skillConfig)
			{
				if (skill.skillID == skillId)
				{
					return skill;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// The skill that a skill book teaches, or 0 when no entry has that skillBookItemId.
	/// </summary>
	public static int GetSkillId(int itemId)
	{
		if (config.skillConfig != null)
		{
			foreach (ToySkillLearnConfig skill in config.skillConfig)
			{
				if (skill.skillBookItemId == itemId)
				{
					return skill.skillID;
				}
			}
		}
		return 0;
	}
}

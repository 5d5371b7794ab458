/// <summary>
/// 战斗力参数查询 (GameConfig.fight_value_config)
/// </summary>
public static class MiscFightValueParamConfigProxy
{
	/// <summary>
	/// A toy skill's fight value parameter (ten-thousandths), or 0 for a skill without one.
	/// </summary>
	public static int GetToySkillParam(int skillRefId)
	{
		FightValueParamConfig cfg = Global.config.fight_value_config;
		if (cfg.toy_skill_id != null && cfg.toy_skill_param != null)
		{
			int i = System.Array.IndexOf(cfg.toy_skill_id, skillRefId);
			if (i >= 0 && i < cfg.toy_skill_param.Length)
			{
				return cfg.toy_skill_param[i];
			}
		}
		return 0;
	}
}

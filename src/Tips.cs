/// <summary>
/// 提示文字
/// </summary>
public class Tips
{
	/// <summary>
	/// Puts a skill level's effect values into its description ({0}, {1}, ...); without values the
	/// description stays as it is.
	/// </summary>
	public static void FixedDescript(ref string desc, SkillLevelConfig config)
	{
		if (config == null || config.EffectValue == null)
			return;
		desc = string.Format(desc, System.Array.ConvertAll(config.EffectValue, v => (object)v));
	}
}

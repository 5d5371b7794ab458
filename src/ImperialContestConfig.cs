using System.ComponentModel;

/// <summary>
/// 御前比武 (GameConfig.imperial_contest)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class ImperialContestConfig
{
}

using System.ComponentModel;

/// <summary>
/// 选择阵营 (GameConfig.choose_camp)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class ChooseCampConfig
{
}

using System.ComponentModel;

/// <summary>
/// 天书领悟 (GameConfig.sky_book_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class SkyBookGraspConfig
{
}

using System.ComponentModel;

/// <summary>
/// 草船借箭配置 (GameConfig.boat_arrow)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class BoatArrowConfig
{
}

using System.ComponentModel;

/// <summary>
/// 坐骑avatar (GameConfig.horse_avatar)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class HorseAvatarsConfig
{
}

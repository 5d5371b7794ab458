using System.ComponentModel;

/// <summary>
/// 在线竞技场 (GameConfig.online_arena)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class OnlineArenaConfig
{
}

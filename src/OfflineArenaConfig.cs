using System.ComponentModel;

/// <summary>
/// 离线竞技场 (GameConfig.offline_arena)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class OfflineArenaConfig
{
}

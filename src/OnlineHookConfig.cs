using System.ComponentModel;

/// <summary>
/// OnlineHook (GameConfig.online_hook_conf)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class OnlineHookConfig
{
}

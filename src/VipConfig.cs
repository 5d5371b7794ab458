using System.ComponentModel;

/// <summary>
/// vip奖励 (GameConfig.vip_reward_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class VipConfig
{
}

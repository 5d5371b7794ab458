using System.ComponentModel;

/// <summary>
/// Vip等级邮件奖励 (GameConfig.vip_level_reward_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class VipLevelRewardConfig
{
}

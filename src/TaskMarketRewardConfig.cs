using System.ComponentModel;

/// <summary>
/// 任务集市邮件奖励 (GameConfig.task_market_reward_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class TaskMarketRewardConfig
{
}

/// <summary>
/// 节日活动界面类型
/// </summary>
public class HolidayActivityPanelType
{
    /// <summary>
    /// Panel 0 shows instructions; panel 1 shows a time-limited item exchange.
    /// </summary>
    [EditorEnum("说明")]
    public const int Instructions = 0;

    [EditorEnum("限时兑换物品")]
    public const int TimeLimitExchangeItem = 1;
}

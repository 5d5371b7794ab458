/// <summary>
/// 货币类型定义
/// </summary>
public class CurrencyType
{
    /// <summary>
    /// Codes 0 to 2 for game coins, ingots and honour, each with its editor label.
    /// </summary>
    [EditorEnum("游戏币")]
    public const int MONEY = 0;

    [EditorEnum("元宝")]
    public const int AMOUNT = 1;

    [EditorEnum("荣誉")]
    public const int HONOUR = 2;
}

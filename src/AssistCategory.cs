/// <summary>
/// 小助手分类
/// </summary>
public class AssistCategory
{
    /// <summary>
    /// Values run from 0 to 5 in declaration order, each a plain int constant tagged with an
    /// EditorEnum label.
    /// </summary>
    [EditorEnum("我要经验")]
    public const int LEVELUP = 0;

    [EditorEnum("我要铜钱")]
    public const int MONEY = 1;

    [EditorEnum("我要荣誉")]
    public const int HONOUR = 2;

    [EditorEnum("我要变强")]
    public const int STRONGER = 3;

    [EditorEnum("我要材料")]
    public const int MATERIL = 4;

    [EditorEnum("我要声望")]
    public const int REPUTATION = 5;
}

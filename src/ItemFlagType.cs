/// <summary>
/// 物品
/// </summary>
public class ItemFlagType
{
    /// <summary>
    /// The values 2, 4, 8 and 0x0400 are distinct single bits, so several restrictions can be
    /// combined in one int with bitwise OR.
    /// </summary>
    [EditorEnum("不可P2E贩卖")]
    public const int ITEM_FLAG_CANNOT_P2ETRADE = 2;

    [EditorEnum("不可P2P交易")]
    public const int ITEM_FLAG_CANNOT_P2PTRADE = 4;

    [EditorEnum("不可存仓")]
    public const int ITEM_FLAG_CANNOT_STORE = 8;

    [EditorEnum("获得时自动装备")]
    public const int ITEM_FLAG_AUTO_EQUIP_WHEN_GET = 0x0400;
}

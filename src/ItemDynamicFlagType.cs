/// <summary>
/// 物品动态标志
/// </summary>
public class ItemDynamicFlagType
{
    /// <summary>
    /// 是否有装备属性
    /// </summary>
    [EditorEnum("是否有装备属性")]
    public const int ITEM_FLAG_EQUIP_ATTR = 0x10000;

    /// <summary>
    /// 是否动态绑定
    /// </summary>
    [EditorEnum("是否动态绑定")]
    public const int ITEM_BIND = 0x20000;

    /// <summary>
    /// 是否有使用地点
    /// </summary>
    [EditorEnum("是否有使用地点")]
    public const int ITEM_FLAG_HAS_LOCAL = 0x80000;

    /// <summary>
    /// 是否是从商城购买
    /// </summary>
    [EditorEnum("是否是从商城购买")]
    public const int ITEM_IB = 0x100000;
}

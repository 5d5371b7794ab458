/*
 * Store sub-type codes; ITEM_NONE, 10, is the show-all entry under StoreMainType.ITEM.
 */
using UnityEngine;

/// <summary>
/// 商品子类型
/// </summary>
public class StoreSubType
{
    [EditorEnum(StoreMainType.ITEM, "全部")]
    public const int ITEM_NONE = 10;
}

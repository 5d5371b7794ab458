using UnityEngine;

/// <summary>
/// 商品大类型
/// </summary>
public class StoreMainType
{
    /// <summary>
    /// Values do not follow file order: OTHER is 1 and is declared last.
    /// </summary>
    [EditorEnum("材料")]
    public const int ITEM = 2;              //材料
    [EditorEnum("礼包")]
    public const int PACKAGE = 3;           //礼包
    [EditorEnum("荣誉")]
    public const int HONOR = 4;             //荣誉
    [EditorEnum("其他")]
    public const int OTHER = 1;             //其他
}

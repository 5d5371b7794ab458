using UnityEngine;

/// <summary>
/// 物品使用条件
/// </summary>
public class ItemUseCondition
{
    /// <summary>
    /// NONE is 0, so a default value means no usage condition.
    /// </summary>
    [EditorEnum("无条件")]
    public const int NONE = 0;

    /// <summary>
    /// AREA restricts use to a specific location.
    /// </summary>
    [EditorEnum("特定位置")]
    public const int AREA = 1;

    /// <summary>
    /// 背包中有足够空格
    /// </summary>
    [EditorEnum("背包中有足够空格")]
    public const int BAG_HAS_SPACE = 2;

    /// <summary>
    /// MAP_TYPE restricts use to a kind of map.
    /// </summary>
    [EditorEnum("地图类型")]
    public const int MAP_TYPE = 3;

    /// <summary>
    /// 当前经验值大于
    /// </summary>
    [EditorEnum("当前经验值大于")]
    public const int NEED_EXP = 4;

    /// <summary>
    /// 需要道具
    /// </summary>
    [EditorEnum("需要道具")]
    public const int NEED_ITEM = 5;

    /// <summary>
    /// 对应槽位
    /// </summary>
    [EditorEnum("对应槽位")]
    public const int HOLE_POSITION = 6;

    /// <summary>
    /// 改名冷却时间
    /// </summary>
    [EditorEnum("改名冷却时间")]
    public const int CHANGE_NAME_COOL = 7;
}

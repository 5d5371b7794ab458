/*
 * Item quality grades run from white 0 to gold 5. MAX_QUALITY, 6, is one past the top grade, so 0
 * <= quality < MAX_QUALITY covers every grade.
 */
using UnityEngine;

/// <summary>
/// 物品品质
/// </summary>
public class ItemQuality
{
    [EditorEnum("白色")]
    public const int WHITE = 0;

    [EditorEnum("绿色")]
    public const int GREEN = 1;

    [EditorEnum("蓝色")]
    public const int BLUE = 2;

    [EditorEnum("紫色")]
    public const int PURPLE = 3;

    [EditorEnum("橙色")]
    public const int YELLOW = 4;

    [EditorEnum("金色")]
    public const int PERFECT_YELLOW = 5;

    public const int MAX_QUALITY = 6;
}

using UnityEngine;

/// <summary>
/// 杂项属性
/// </summary>
public class MiscAttributeType
{
    // 显示装备
    [EditorEnum("显示装备")]
    public const int SHOW_EQUIP = 1;

    // 显示时装
    [EditorEnum("显示时装")]
    public const int SHOW_AVATAR = 2;

    // 显示名将
    [EditorEnum("显示名将")]
    public const int SHOW_HERO = 3;
}

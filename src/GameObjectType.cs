/*
 * Codes for kinds of scene instance: player 0, NPC 1 and pet 2.
 */
using UnityEngine;

/// <summary>
/// 场景实例类型
/// </summary>
public class GameObjectType
{
    [EditorEnumAttribute("玩家")]
    public const int PLAYER = 0;

    [EditorEnumAttribute("NPC")]
    public const int NPC = 1;

    [EditorEnumAttribute("宠物")]
    public const int PET = 2;
}

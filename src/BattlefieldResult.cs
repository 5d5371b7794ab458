using UnityEngine;

/// <summary>
/// 战场战斗结果类型
/// </summary>
public class BattlefieldResult
{
    /// <summary>
    /// Same numbering as ArenaResult, but a separate set of constants.
    /// </summary>
    public const int WIN = 1;  // 胜利
    public const int FAIL = 2; // 失败
    public const int DRAW = 3; // 平手
}

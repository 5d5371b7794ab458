using UnityEngine;

/// <summary>
/// 竞技场战斗结果类型
/// </summary>
public class ArenaResult
{
    /// <summary>
    /// Results start at 1, so 0 means no result.
    /// </summary>
    public const int WIN = 1;  // 胜利
    public const int FAIL = 2; // 失败
    public const int DRAW = 3; // 平手
}

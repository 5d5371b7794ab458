/*
 * Occupation codes 0 to 3 name the four playable classes and NONE, 100, means no class. ToString
 * turns a code into display text through ErrorCodes.
 */
using UnityEngine;

/// <summary>
/// 角色职业
/// </summary>
public class RoleOccupation
{
    // 职业
    [EditorEnum("豪杰")]
    public const int WARRIOR = 0;
    [EditorEnum("月翎")]
    public const int MAGE = 1;
    [EditorEnum("天机")]
    public const int WARLOCK = 2;
    [EditorEnum("霓裳")]
    public const int DANCER = 3;

    [EditorEnum("无职业")]
    public const int NONE = 100;

    /// <summary>
    /// MAX_OCCUPATION is 4, one past DANCER, so 0 &lt;= occupation &lt; MAX_OCCUPATION covers the
    /// classes and leaves out NONE.
    /// </summary>
    public const int MAX_OCCUPATION = 4;

    /// <summary>
    /// 将职业值转化成字符串输出
    /// </summary>
    /// <param name="occupation">职业值</param>
    /// <returns>表示职业的字符</returns>
    public static string ToString(int occupation)
    {
        switch (occupation)
        {
            case WARRIOR:
                return ErrorCodes.GetText(ErrorCodes.WARRIOR);
            case MAGE:
                return ErrorCodes.GetText(ErrorCodes.MAGE);
            case WARLOCK:
                return ErrorCodes.GetText(ErrorCodes.WARLOCK);
            case DANCER:
                return ErrorCodes.GetText(ErrorCodes.WUJI);
            default:
                // NONE and any out-of-range code, such as 7, fall here and get the no-occupation
                // text.
                return ErrorCodes.GetText(ErrorCodes.NONE_P);
        }
    }
}

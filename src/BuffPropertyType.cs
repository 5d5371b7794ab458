using UnityEngine;

/// <summary>
/// buff属性
/// </summary>
public class BuffPropertyType
{
    /// <summary>
    /// NONE is 0, so a default-initialised value means no control effect.
    /// </summary>
    [EditorEnumAttribute("无")]
    public const int NONE = 0;

    /// <summary>
    /// 眩晕
    /// </summary>
    [EditorEnumAttribute("眩晕")]
    public const int VERTIGO = 1;

    /// <summary>
    /// 麻痹
    /// </summary>
    [EditorEnumAttribute("麻痹")]
    public const int PALSY = 2;

    /// <summary>
    /// 缠绕
    /// </summary>
    [EditorEnumAttribute("缠绕")]
    public const int WRAP = 3;
}

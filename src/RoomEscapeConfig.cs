/*
 * Adds per-floor time limits, in seconds, to the settings it inherits from MarsTowerConfig.
 */
using System.ComponentModel;

/// <summary>
/// ExpandableObjectConverter lets property editors show these settings as expandable nested
/// entries.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class RoomEscapeConfig : MarsTowerConfig
{
    public RoomEscapeConfig()
    { }

    /// <summary>
    /// 每层限时配置(单位:秒)
    /// </summary>
    [Description("每层限时(单位:秒，最大支持256秒)")]
    public int[] LimitTime { get; set; }

}

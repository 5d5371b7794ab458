/*
 * Holds the world boss choice list as one array property that editors can expand.
 */
using System.ComponentModel;
using XMLDATA;

/// <summary>
/// 世界BOSS选择 (GameConfig.boss_select)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class BossSelectConfig
{
    [Description("BOSS列表")]
    public BossSelectInfor[] SelectConf { get; set; }
}

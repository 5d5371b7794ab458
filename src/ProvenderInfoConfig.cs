using System.ComponentModel;

/// <summary>
/// 一种粮车: its quality, time to complete, cost to complete at once and reward rate
/// (ten-thousandths).
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class ProvenderInfoConfig
{
    [Description("粮车ID")]
    public int ID { get; set; }
    [Description("名称")]
    public string Name { get; set; }
    [Description("品质")]
    public int Quality { get; set; }
    [Description("押运时间(秒)")]
    public int CompleteTime { get; set; }
    [Description("立即完成消耗元宝")]
    public int Immeediate_Cost { get; set; }
    [Description("奖励比例")]
    public int Rate { get; set; }
}

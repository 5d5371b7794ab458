using System.ComponentModel;

/// <summary>
/// 丹药效果: the stats one medicine (an item) adds when taken.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class PreciousMedicinesEffect
{
    [Description("丹药物品ID")]
    public int itemid { get; set; }
    [Description("增加属性")]
    public RolePropertyConfig property { get; set; }
}

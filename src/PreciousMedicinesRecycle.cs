using System.ComponentModel;

/// <summary>
/// 丹药回炉: what a medicine gives back. The normal medicines' rows go by quality (row q for
/// quality q), the special ones' by need_info, the medicine's item id.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class PreciousMedicinesRecycle
{
    [Description("特殊丹药物品ID")]
    public int need_info { get; set; }
    [Description("返还物品")]
    public ItemsConfig[] items { get; set; }
}

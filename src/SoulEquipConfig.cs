using System.ComponentModel;



/// <summary>
/// 战魂装备对不同战魂需要等级
/// </summary>
/// 
[TypeConverter(typeof(ExpandableObjectConverter))]
public class SoulEquipNeedSoulConfig
{
    /// <summary>
    /// 构造
    /// </summary>
    public SoulEquipNeedSoulConfig()
    { }

    /// <summary>
    /// 装备ID
    /// </summary>
    [Description("装备ID")]
    public int EquipId { get; set;}
    /// <summary>
    /// 战魂ID
    /// </summary>
    [Description("战魂ID")]
    public int SoulId { get; set; }
}



/// <summary>
/// 战魂装备升级消耗配置
/// </summary>
/// 
[TypeConverter(typeof(ExpandableObjectConverter))]
public class SoulEquipLevelUpCostConfig
{
    /// <summary>
    /// 构造
    /// </summary>
    public SoulEquipLevelUpCostConfig()
    { }

    /// <summary>
    /// 物品ID
    /// </summary>
    [Description("物品ID")]
    public int ItemId { get; set;}
    /// <summary>
    /// 物品count
    /// </summary>
    [Description("物品count")]
    public int ItemCount { get; set; }
    /// <summary>
    /// 铜钱
    /// </summary>
    [Description("消耗铜钱")]
    public int money { get; set; }
}

/// <summary>
/// 战魂装备相关的公式
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class SoulEquipConfig
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public SoulEquipConfig()
    { }

    /// <summary>
    /// 穿战魂装备需要战魂等级
    /// </summary>
    [Description("穿战魂装备需要战魂等级")]
    public int PutOnEquipNeedLevel { get; set; }

    /// <summary>
    /// 穿战魂装备武器需要战魂等级
    /// </summary>
    [Description("穿战魂装备武器需要战魂等级")]
    public int PutOnEquipWeaponNeedLevel { get; set; }

    /// <summary>
    /// 穿战魂装备铠甲需要战魂等级
    /// </summary>
    [Description("穿战魂装备铠甲需要战魂等级")]
    public int PutOnEquipBodyNeedLevel { get; set; }

    /// <summary>
    /// 穿战魂装备兵书需要战魂等级
    /// </summary>
    [Description("穿战魂装备兵书需要战魂等级")]
    public int PutOnEquipBookNeedLevel { get; set; }

    /// <summary>
    /// 穿战魂装备需要战魂星级
    /// </summary>
    [Description("穿战魂装备需要战魂星级")]
    public int PutOnEquipNeedStar { get; set; }

    /// <summary>
    /// 返回物品到小黑屋提供累加属性支持万份比
    /// </summary>
    [Description("炼化返回物品万份比")]
    public int RefiningBackPercent { get; set; }

    /// <summary>
    /// 装备产生效果需要装备等级
    /// </summary>
    [Description("装备产生效果需要装备等级")]
    public int EffectNeedEquipLevel { get; set; }

    /// <summary>
    /// 装备产生效果需要装备品质
    /// </summary>
    [Description("装备产生效果需要装备品质")]
    public int EffectNeedEquipQuality { get; set; }

    /// <summary>
    /// 战魂装备对应
    /// </summary>
    [Description("战魂装备对应")]
    public SoulEquipNeedSoulConfig[] EquipNeedSoul { get; set; }


    /// <summary>
    /// 战魂装备升级消耗
    /// </summary>
    [Description("战魂装备升级消耗")]
    public SoulEquipLevelUpCostConfig[] EquipLevelUpCost { get; set; }

    /// <summary>
    /// 战魂装备炼化消耗
    /// </summary>
    [Description("战魂装备炼化消耗")]
    public SoulEquipLevelUpCostConfig[] EquipRecastBack { get; set; }
}

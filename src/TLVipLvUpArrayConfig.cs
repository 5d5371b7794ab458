using System.ComponentModel;

/// <summary>
/// 限时VIP冲级 (GameConfig.tl_vip_lvup)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class TLVipLvUpArrayConfig
{
}

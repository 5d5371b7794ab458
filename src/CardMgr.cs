using System.ComponentModel;

/// <summary>
/// 礼包卡配置 (GameConfig.card_mgr)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class CardMgr
{
}

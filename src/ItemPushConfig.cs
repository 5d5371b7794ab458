using System.ComponentModel;

/// <summary>
/// 道具推送 (GameConfig.item_push)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class ItemPushConfig
{
}

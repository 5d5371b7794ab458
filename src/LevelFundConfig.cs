/*
 * Holds the funds on sale and the level threshold, as one expandable config object.
 */
using System.ComponentModel;

/// <summary>
/// 等级基金 (GameConfig.levelfund_config)
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class LevelFundConfig
{
	[Description("各种基金")]
	public LevelFundInfo[] funds { get; set; }

	[Description("未购买的玩家到这一级时, 基金图标不再显示")]
	public int min_level_award { get; set; }
}

/// <summary>
/// 持有效果的属性: the stat a hold effect or a rolled (random) property raises; the top byte of a
/// packed random property.
/// </summary>
public enum HoldEffectFuncId
{
	[EditorEnum("体质")]
	CorePhysics = 1,
	[EditorEnum("力量")]
	CoreStrength = 2,
	[EditorEnum("敏捷")]
	CoreAgility = 3,
	[EditorEnum("法术")]
	CoreSpell = 4,
	[EditorEnum("火焰")]
	CoreFire = 5,
	[EditorEnum("雷电")]
	CoreLight = 6,
	[EditorEnum("冰霜")]
	CoreIce = 7,
	[EditorEnum("毒素")]
	CorePoison = 8,
	[EditorEnum("神圣")]
	CoreHoly = 9,
	[EditorEnum("魔抗")]
	CoreEner = 10,
	[EditorEnum("物抗")]
	CorePR = 11,
}

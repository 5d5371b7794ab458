using UnityEngine;

/// <summary>
/// 界面文字的颜色
/// </summary>
public class UISpriteColor
{
	public static readonly Color Yellow = Color.yellow;
}

/// <summary>
/// 角色属性: the property types of BaseProperty changes (MainPlayer.RegBasePropertyHandler).
/// </summary>
public enum enumProperty
{
	money = 4,	// 铜钱 (the pulse screen's crafting tab redraws its money cost on property 4)
}

/// <summary>
/// 角色属性: the property types of BaseProperty changes (MainPlayer.RegBasePropertyHandler).
/// </summary>
public enum enumProperty
{
	money = 1,	// 铜钱
}

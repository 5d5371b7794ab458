/// <summary>
/// 角色属性 (continued): the property types after enumProperty's.
/// </summary>
public enum PeProperty
{
	BindingMoney = 2,	// 绑定铜钱
}

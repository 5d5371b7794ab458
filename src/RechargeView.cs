/// <summary>
/// 快速充值: the pay screen is not part of this build; opening it asks the player to recharge.
/// </summary>
public class RechargeView
{
	public static void OpenRechargeView()
	{
		GameMessgeUI.ShowAskRecharge();
	}
}

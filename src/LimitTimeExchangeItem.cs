using UnityEngine;

/// <summary>
/// 限时道具兑换 (activity 62): its window.
/// </summary>
public class LimitTimeExchangeItem : MonoBehaviour
{
	public static void OpenLimitTimeExchangeItem()
	{
		WindowControl.ShowWindowWithCheckCoExist(WindowID.LIMIT_TIME_EXCHANGE, true, true, true);
	}
}

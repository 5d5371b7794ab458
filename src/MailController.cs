/// <summary>
/// 邮件界面: shows either the mail list or one mail's content.
/// </summary>
public class MailController
{
	public static bool contentShown;

	// 列表与内容互换
	public static void ExchangeBox()
	{
		contentShown = !contentShown;
	}
}

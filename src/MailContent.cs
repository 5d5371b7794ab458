/// <summary>
/// 邮件内容: the mail of the row the player picked.
/// </summary>
public class MailContent
{
	public static MailListItems current;
	public static string title;
	public static long msgSn;
	public static int money;

	// 先清掉上一封的内容
	public static void copyData()
	{
		current = null;
		title = null;
		msgSn = 0;
		money = 0;
	}

	public static void transportInfo(MailListItems item)
	{
		current = item;
		title = item.mailTitle;
		msgSn = item.msgSn;
		money = item.Money;
	}
}

using System;

/// <summary>
/// 活动表的一行. BeginMonth/BeginDay .. EndMonth/EndDay is the activity's date range in the
/// server's year.
/// </summary>
public class ActivityReference
{
	public int ID;
	public string Comment;
	public int MinLevel;
	// 免费进入次数
	public int FreeEnterCount;
	public ItemConfig[] RewardItem;
	public int BeginMonth;
	public int BeginDay;
	public int EndMonth;
	public int EndDay;

	/// <summary>
	/// 活动是否开启: the server's date lies in the range, both ends included.
	/// </summary>
	public bool CheckOpen()
	{
		DateTime now = XYTime.ServerTime.Date;
		return now >= new DateTime(now.Year, BeginMonth, BeginDay) && now <= new DateTime(now.Year, EndMonth, EndDay);
	}
}

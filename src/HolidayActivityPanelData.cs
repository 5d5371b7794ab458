/// <summary>
/// 节日活动面板的一页 (HolidayActivityContent's page): text, time, up to four award items with their
/// counts (id 0: none), and ActivityType (HolidayActivityPanelType).
/// </summary>
public class HolidayActivityPanelData
{
	public string name;
	public string content;
	public string time;
	public int item1, item2, item3, item4;
	public int count1, count2, count3, count4;
	public int ActivityType;
}

/// <summary>
/// 活动表 (res/table/ActivityReference.xml) and the count of activities open today that the
/// activity button shows.
/// </summary>
public class ActivityManager : ReferenceManager<ActivityReference>
{
	public int ActiveCount;

	public ActivityManager() : base(r => r.ID)
	{
	}

	/// <summary>
	/// 重新统计开放的活动
	/// </summary>
	public void CheckActiveCount()
	{
		int count = 0;
		ForEach(r => { if (r.CheckOpen()) count++; });
		ActiveCount = count;
	}
}

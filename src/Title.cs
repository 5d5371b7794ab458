/// <summary>
/// Title with an expiry tick on Global.TimeTick's scale; a negative expire_time never expires and
/// reports -1 remaining, otherwise it expires once the tick reaches expire_time.
/// </summary>
public class Title
{
	public int ID;
	public long expire_time;

	public static Title Create (int tid, int time_limit)
	{
		return new Title () {
				ID = tid,
				expire_time = Global.TimeTick + time_limit
		};
	}

	public bool IsExpired ()
	{
		// 称号是永久的
		if (expire_time < 0)
			return false;
		return Global.TimeTick >= expire_time;
	}

	public int TimeRemain {
		get {
			if (expire_time < 0)
				return -1;
			return (int)(expire_time - Global.TimeTick);
		}
	}
}

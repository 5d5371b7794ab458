namespace GameDefine
{
	/// <summary>
	/// 活动打开窗口的事件: the openers ActivityUIOpener holds that are no activity's id (an
	/// activity's opener is registered under its id, e.g. 5 the battlefield).
	/// </summary>
	public enum ACT_OPEN_WND_EVENT
	{
		BossSelect,
	}
}

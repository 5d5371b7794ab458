/// <summary>
/// 客户端设置
/// </summary>
public class ClientSetting
{
	/// <summary>
	/// 新手引导的步骤 (NoviceGuideUI's actions)
	/// </summary>
	public class NOVICEACTION_TYPE
	{
		public const int ACTION_NULL = NoviceGuideUI.Novice_Action_None;
		public const int ACTION22 = 22;	// 装备洗练
	}
}

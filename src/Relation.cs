/// <summary>
/// 好友关系
/// </summary>
public class Relation
{
	/// <summary>
	/// 关系操作的结果码 (LanguageManager.ExportOther exports their names; none is defined yet)
	/// </summary>
	public class ErrorCode
	{
	}
}

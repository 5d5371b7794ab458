/// <summary>
/// 自动寻路
/// </summary>
public class AutoMove
{
	/// <summary>
	/// 寻路结果 (LanguageManager.ExportOther exports their names; none is defined yet)
	/// </summary>
	public class PathFinderResult
	{
	}
}

/// <summary>
/// 放弃任务的结果码 (LanguageManager.ExportOther exports their names; none is defined yet)
/// </summary>
public class CancelQuestResult
{
}

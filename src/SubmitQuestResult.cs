/// <summary>
/// 提交任务的结果码 (LanguageManager.ExportOther exports their names; none is defined)
/// </summary>
public class SubmitQuestResult
{
}

/// <summary>
/// 提交任务的结果码 (LanguageManager.ExportOther exports their names; none is defined yet)
/// </summary>
public class SubmitQuestResult
{
}

/// <summary>
/// 任务分组 (LanguageManager.ExportOther exports their names; none is defined yet)
/// </summary>
public class QuestGroup
{
}

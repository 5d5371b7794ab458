/// <summary>
/// 活动选项类型 (LanguageManager.ExportOther exports their names; none is defined yet)
/// </summary>
public class ActiveOptionType
{
}

/// <summary>
/// 成就大类 (LanguageManager.ExportOther exports their names; none is defined yet)
/// </summary>
public class AchieveKind1
{
}

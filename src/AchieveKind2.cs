/// <summary>
/// 成就小类 (LanguageManager.ExportOther exports their names; none is defined yet)
/// </summary>
public class AchieveKind2
{
}

/// <summary>
/// 持有效果类型 (LanguageManager.ExportOther exports their names; none is defined yet)
/// </summary>
public class HoldEffectType
{
}

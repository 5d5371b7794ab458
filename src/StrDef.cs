/// <summary>
/// 字符串定义: string constants, each a static int with its text in [EditorEnum], exported to
/// StrDef.txt and read back by LanguageManager (ExportStrDef, OnStrDefFile). No code uses one.
/// </summary>
public class StrDef
{
}

/// <summary>
/// 字符串扩展
/// </summary>
public static class StringExtension
{
	/// <summary>
	/// The text on one line: its line breaks taken out.
	/// </summary>
	public static string TrimWrapCharacter(this string text)
	{
		return text.Replace("\r", string.Empty).Replace("\n", string.Empty);
	}
}

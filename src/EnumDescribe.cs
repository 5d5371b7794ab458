using System.Collections.Generic;

/// <summary>
/// 枚举的中文名: names that the language file gives to the values of the enum T
/// (LanguageManager.OnErrorCodesFile).
/// </summary>
public static class EnumDescribe<T>
{
	private static Dictionary<T, string> names_ = new Dictionary<T, string>();

	public static void SetName(T value, string name)
	{
		names_[value] = name;
	}
}

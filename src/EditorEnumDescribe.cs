using System;
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// 常量的中文名: the [EditorEnum] name and display of each int constant of T, by value, read from
/// the attributes once. The language file replaces them (LanguageManager.OnErrorCodesFile calls
/// SetName, or SetDisplay for a "Type_Field.SetDisplay" key).
/// </summary>
public static class EditorEnumDescribe<T>
{
	private static Dictionary<int, EditorEnumAttribute> enums_ = new Dictionary<int, EditorEnumAttribute>();

	static EditorEnumDescribe()
	{
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static))
		{
			EditorEnumAttribute edit = Attribute.GetCustomAttribute(field, typeof(EditorEnumAttribute)) as EditorEnumAttribute;
			// The first constant with a value keeps its label.
			if (edit != null && !enums_.ContainsKey((int)field.GetValue(null)))
			{
				enums_.Add((int)field.GetValue(null), edit);
			}
		}
	}

	/// <summary>
	/// A value without a label gives an empty string.
	/// </summary>
	public static string GetName(int value)
	{
		EditorEnumAttribute edit;
		return enums_.TryGetValue(value, out edit) ? edit.Name : string.Empty;
	}

	public static void SetName(int value, string name)
	{
		EditorEnumAttribute edit;
		if (enums_.TryGetValue(value, out edit))
		{
			edit.Name = name;
		}
	}

	public static void SetDisplay(int value, string display)
	{
		EditorEnumAttribute edit;
		if (enums_.TryGetValue(value, out edit))
		{
			edit.Display = display;
		}
	}
}

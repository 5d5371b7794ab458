using System;

/// <summary>
/// 说明文字: the text a constant is exported with (LanguageManager.ExportOther prefers it to
/// [EditorEnum]).
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class DescribeAttribute : Attribute
{
	public string Name { get; set; }

	public DescribeAttribute(string name)
	{
		Name = name;
	}
}

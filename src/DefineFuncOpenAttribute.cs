using System;

/// <summary>
/// 功能开放名称: the name of a function that opens during play (LanguageManager.ExportOther uses it
/// when a constant has neither [Describe] nor [EditorEnum]).
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class DefineFuncOpenAttribute : Attribute
{
	public string Name { get; set; }

	public DefineFuncOpenAttribute(string name)
	{
		Name = name;
	}
}

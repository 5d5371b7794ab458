using System;

/// <summary>
/// 常量的中文名(编辑器和界面显示用)
/// Name is the field's name, Display its display format (e.g. "+{0}伤害"), Parent the kind it
/// belongs to (ItemKind2 under ItemKind1).
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class EditorEnumAttribute : Attribute
{
	public string Name { get; set; }
	public string Display { get; set; }
	public int Parent { get; set; }

	public EditorEnumAttribute(string name)
	{
		Name = name;
		Display = name;
	}

	public EditorEnumAttribute(string name, string display)
	{
		Name = name;
		Display = display;
	}

	public EditorEnumAttribute(int parent, string name) : this(name)
	{
		Parent = parent;
	}
}

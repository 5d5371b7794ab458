using System;

namespace EditorDef
{
	/// <summary>
	/// 表格列定义: the label, width and value type (a plain type, a reference table or a code class)
	/// that the table editor shows for a column. The two flags are set on the first (code) column of
	/// each table. Nothing reads it at run time.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class FieldDefAttribute : Attribute
	{
		public string Name { get; set; }
		public int Width { get; set; }
		public string Type { get; set; }
		public bool IsKey { get; set; }
		public bool IsSelector { get; set; }

		public FieldDefAttribute(string name, int width, string type = null, bool isKey = false, bool isSelector = false)
		{
			Name = name;
			Width = width;
			Type = type;
			IsKey = isKey;
			IsSelector = isSelector;
		}
	}
}

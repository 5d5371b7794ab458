using System;

namespace EditorDef
{
	/// <summary>
	/// 参数列含义: on a code of a table, what one column (named exactly as the field, e.g. "p5") means
	/// for rows of that code, with its label and value type. Nothing reads it at run time.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class KeyDefAttribute : Attribute
	{
		public string Column { get; set; }
		public string Name { get; set; }
		public string Type { get; set; }

		public KeyDefAttribute(string column, string name, string type)
		{
			Column = column;
			Name = name;
			Type = type;
		}
	}
}

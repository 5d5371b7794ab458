/// <summary>
/// 版本类型: the editions of the client by name, as res/TXT/EditionType.txt may name one; Global.edition_type
/// holds the value (editions 2, 3 and 4 play no opening movie, 2 shows the announcement tab).
/// </summary>
public class EditionType
{
	public const int DEFAULT = 0;
}

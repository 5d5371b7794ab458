/// <summary>
/// 杂项表的一行
/// </summary>
public class MiscReference
{
	public int ID;
}

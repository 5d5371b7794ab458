/// <summary>
/// 星宿表的一行: ids 1..7 are the seven stars (贪狼, 破军, 计都, 七杀, 罗睺, 紫微, 廉贞).
/// </summary>
public class StarReference
{
	public int ID;
}

/// <summary>
/// 阵营
/// </summary>
public class CampType
{
	public static string GetCampName(int camp)
	{
		return GlobalFun.GetSpecielCampName(camp);
	}
}

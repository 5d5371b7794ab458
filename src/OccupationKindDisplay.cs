/// <summary>
/// 职业的显示名
/// </summary>
public class OccupationKindDisplay
{
	/// <summary>
	/// Hands the occupation code to RoleOccupation.ToString unchanged.
	/// </summary>
	public static string GetItemOccupationDisplay(int occupation)
	{
		return RoleOccupation.ToString(occupation);
	}
}

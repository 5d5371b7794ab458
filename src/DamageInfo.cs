/// <summary>
/// 数字显示: numbers written in the number fonts (damage over a fight, fight values on panels).
/// </summary>
public class DamageInfo
{
	/// <summary>
	/// The number fonts, by colour.
	/// </summary>
	public enum NumberType
	{
		NumberType_Yellow,
	}

	/// <summary>
	/// The text a label in the number font of type shows for number: its digits, which that font
	/// draws in its colour.
	/// </summary>
	public static string getNumberString(int number, NumberType type)
	{
		return number.ToString();
	}
}

/// <summary>
/// 整数转中文数字: 3 → "三", 12 → "十二", 105 → "一百零五" (0..9999).
/// </summary>
public class XYIntegerToChinese
{
	const string Digits = "零一二三四五六七八九";
	static readonly string[] Units = { "", "十", "百", "千" };

	public static readonly XYIntegerToChinese General = new XYIntegerToChinese();

	/// <summary>
	/// Reads digits from thousands down to ones; a zero that follows earlier output sets a flag
	/// that puts one 零 before the next non-zero digit, so 1005 gives 一千零五 and 1050 gives 一千零五十.
	/// </summary>
	public string Execute(int value)
	{
		string text = string.Empty;
		bool zero = false;
		for (int unit = 3; unit >= 0; unit--)
		{
			int digit = value / (int)System.Math.Pow(10, unit) % 10;
			if (digit == 0)
			{
				zero = text.Length > 0;
				continue;
			}
			text += (zero ? "零" : "") + Digits[digit] + Units[unit];
			zero = false;
		}
		// This turns 一十二 into 十二 for 10 to 19; an input of 0 builds nothing and returns 零.
		if (text.StartsWith("一十"))
			text = text.Substring(1);
		return text.Length == 0 ? "零" : text;
	}
}

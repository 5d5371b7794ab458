/// <summary>
/// 摇钱树的子ID (C2SActivity.LuckyWheel.subid); a request asks for the part of its number, AWARD claims the award
/// </summary>
public enum SubLuckyWheel
{
	RANK_DATA = 2,
	AWARD_INDEX = 3,
	AWARD = 4,
}

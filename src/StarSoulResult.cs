/// <summary>
/// Plain field bag for one star soul upgrade result: a success flag, a position, experience and
/// gained experience, new and old level, and crit.
/// </summary>
public class StarSoulResult
{
	public bool success;
	public int starPos;
	public int exp;
	public int addExp;
	public int level;
	public int oldLevel;
	public int crit;
}

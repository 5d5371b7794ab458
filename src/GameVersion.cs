/// <summary>
/// 版本号: a client version "major.minor.build", each section a number the login sends as a byte.
/// </summary>
public class GameVersion
{
	readonly string text;

	public GameVersion(string text)
	{
		this.text = text;
	}

	public void GetSectionValue(out sbyte major, out sbyte minor, out sbyte build)
	{
		string[] s = text.Split('.');
		major = sbyte.Parse(s[0]);
		minor = sbyte.Parse(s[1]);
		build = sbyte.Parse(s[2]);
	}

	public override string ToString()
	{
		return text;
	}
}

/// <summary>
/// 杂项表: the misc rows of each code (MiscConfig.MiscID), from res/table/MiscReference.xml.
/// </summary>
public class MiscManager : ReferenceManager<MiscReference>
{
	public MiscManager() : base(r => r.ID)
	{
	}

	/// <summary>
	/// The rows of a code, or null when the table has none.
	/// </summary>
	public MiscReference GetMiscReference(int code)
	{
		return GetReference(code);
	}
}

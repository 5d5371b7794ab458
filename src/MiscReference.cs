/// <summary>
/// 杂项表的一行: every MiscConfig row of one code (MiscConfig's static ints); what p1..p13 mean for
/// the code is in its KeyDef attributes. Rows of a per-level code are in level order.
/// </summary>
public class MiscReference
{
	public int ID;
	public MiscConfig[] misc_conf;
}

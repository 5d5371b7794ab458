/// <summary>
/// 宠物阵法表: the rows of res/table/ToyDeployReference.xml by slot position and level.
/// </summary>
public class ToyDeployManager : ReferenceManager<ToyDeployReference>
{
	public ToyDeployManager() : base(r => r.pos * 1000 + r.level)
	{
	}

	/// <summary>
	/// The row of slot pos at level, or null when the table has none.
	/// </summary>
	public ToyDeployReference this[int pos, int level]
	{
		get { return GetReference(pos * 1000 + level); }
	}
}

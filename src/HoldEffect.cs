/// <summary>
/// 持有效果: a stat (funcid, a HoldEffectFuncId) that an item gives while held, p1 its base value.
/// </summary>
public class HoldEffect
{
	public int funcid;
	public int p1;

	/// <summary>
	/// 属性名: the EditorEnum name of the HoldEffectFuncId; empty for an unknown id.
	/// </summary>
	public static string GetDisplayCaption(int funcid)
	{
		return EditorEnumDescribe<HoldEffectFuncId>.GetName(funcid);
	}

	/// <summary>
	/// 最终效果值: what a stat of this type with this base adds. No type scales its base, so it is the
	/// base itself.
	/// </summary>
	public static int GetFinalEffectValue(int funcid, int baseValue)
	{
		return baseValue;
	}
}

/// <summary>
/// 品质效果: the stat an item gains at one quality (ItemReference.QualityEffect[quality]); the item's
/// last entry is its highest quality.
/// </summary>
public class QualityEffectConfig
{
	public int funcid;
	public int p1;
}

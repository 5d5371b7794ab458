namespace G9ZModel
{
	/// <summary>
	/// 模型的特效: only an active effect is shown.
	/// </summary>
	public class EffectConfig
	{
		public string EffectAssetPath;
		public bool Active;
	}
}

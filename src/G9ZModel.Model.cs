namespace G9ZModel
{
	/// <summary>
	/// 模型资源 (a .model asset): the bone and mesh it is skinned with, its textures and effects.
	/// </summary>
	public class Model : UnityEngine.Object
	{
		public string SkinnedMeshBonePath;
		public string MeshPath;
		public TextureConfig[] Textures = new TextureConfig[0];
		public EffectConfig[] Effects = new EffectConfig[0];
	}
}

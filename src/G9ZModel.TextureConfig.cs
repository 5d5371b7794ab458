namespace G9ZModel
{
	/// <summary>
	/// 模型的贴图
	/// </summary>
	public class TextureConfig
	{
		public string TexturePath;
	}
}

namespace G9ZModel
{
	/// <summary>
	/// 装备的一个模型: the path of its .model asset.
	/// </summary>
	public class ModelConfig
	{
		public string ModelPath;
	}
}

namespace G9ZModel
{
	/// <summary>
	/// 装备资源 (an .equip asset): the models one piece of equipment shows.
	/// </summary>
	public class Equip : UnityEngine.Object
	{
		public ModelConfig[] Models = new ModelConfig[0];
	}
}

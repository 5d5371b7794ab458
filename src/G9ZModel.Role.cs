namespace G9ZModel
{
	/// <summary>
	/// 角色资源: a look's bone and its base look (the equip resources it wears without equipment).
	/// </summary>
	public class Role
	{
		public int ApprId;
		public string Bone;
		public string[] BaseLook = new string[0];
	}
}

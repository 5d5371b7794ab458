using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 资源管理: the role objects already made, by look (RoleObject.CreateGameObject adds each).
/// </summary>
public class ResourceManager
{
	public static readonly Dictionary<int, GameObject> roleObjects = new Dictionary<int, GameObject>();

	/// <summary>
	/// 该外观的角色对象 (null when none was made; a destroyed one tests false)
	/// </summary>
	public static GameObject GetRoleObject(int apprId)
	{
		GameObject go;
		roleObjects.TryGetValue(apprId, out go);
		return go;
	}
}

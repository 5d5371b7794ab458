using UnityEngine;

/// <summary>
/// 客户端通用方法
/// </summary>
public class XYClientCommon
{
	/// <summary>
	/// 改变层: puts the object and its children on the layer (the inactive ones too when asked).
	/// </summary>
	public static void ChangeLayer(GameObject go, int layer, bool includeInactive = false)
	{
		foreach (Transform t in go.GetComponentsInChildren<Transform>(includeInactive))
			t.gameObject.layer = layer;
	}
}

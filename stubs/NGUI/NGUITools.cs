// Stands in for NGUI's helpers NGUITools (children, destroying, activating) and NGUIMath (the bounds
// of the widgets under an object, from their positions and sizes).
using UnityEngine;

public static class NGUITools
{
	/// <summary>A copy of prefab under parent, at the parent's origin and unit scale.</summary>
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = (GameObject)Object.Instantiate(prefab);
		Transform t = go.transform;
		t.parent = parent.transform;
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;
		go.layer = parent.layer;
		return go;
	}

	/// <summary>Destroys at the end of the frame, but takes the object out of its parent at once.</summary>
	public static void Destroy(Object obj)
	{
		GameObject go = obj as GameObject;
		if (go != null)
			go.transform.parent = null;
		Object.Destroy(obj);
	}

	public static void SetActive(GameObject go, bool state) { go.SetActive(state); }
}

public static class NGUIMath
{
	/// <summary>The box around the widgets under child, in root's space (rotation is not kept).</summary>
	public static Bounds CalculateRelativeWidgetBounds(Transform root, Transform child)
	{
		bool any = false;
		Bounds b = new Bounds(Vector3.zero, Vector3.zero);
		foreach (UIWidget w in child.GetComponentsInChildren<UIWidget>())
		{
			Vector3 pos = Vector3.zero;
			for (Transform t = w.transform; t != null && t != root; t = t.parent)
				pos = pos + t.localPosition;
			Vector3 s = w.transform.localScale;
			Vector2 size = w.relativeSize;
			var half = new Vector3(size.x * s.x / 2f, size.y * s.y / 2f, 0f);
			if (!any)
				b = new Bounds(pos, Vector3.zero);
			b.Encapsulate(pos - half);
			b.Encapsulate(pos + half);
			any = true;
		}
		return b;
	}
}

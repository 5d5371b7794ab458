// Stands in for NGUI's UIGrid and UITable: they place their active children by index in cells of
// cellWidth x cellHeight (a row, a column, or lines of maxPerLine), at Start and whenever
// repositionNow is set.
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public enum Arrangement { Horizontal, Vertical }

	public Arrangement arrangement = Arrangement.Horizontal;
	public int maxPerLine;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public bool repositionNow;

	void Start() { Reposition(); }

	void Update()
	{
		if (repositionNow)
		{
			repositionNow = false;
			Reposition();
		}
	}

	public void Reposition()
	{
		int i = 0;
		foreach (Transform child in transform)
		{
			if (!child.gameObject.activeSelf)
				continue;
			int line = maxPerLine > 0 ? i / maxPerLine : 0, cell = maxPerLine > 0 ? i % maxPerLine : i;
			Vector3 p = child.localPosition;
			child.localPosition = arrangement == Arrangement.Horizontal
				? new Vector3(cellWidth * cell, -cellHeight * line, p.z)
				: new Vector3(cellWidth * line, -cellHeight * cell, p.z);
			i++;
		}
	}
}

public class UITable : UIGrid { }

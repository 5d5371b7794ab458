using UnityEngine;

/// <summary>
/// The game's addition to NGUI's UIGrid.
/// </summary>
public static class UIGridExtension
{
	/// <summary>
	/// Sizes the background collider on the grid's object (when it has one) to the given width of
	/// the rows; it grows right from the grid's origin.
	/// </summary>
	public static void AdjustBGCollider(this UIGrid grid, float width)
	{
		BoxCollider box = grid.GetComponent<BoxCollider>();
		if (box == null)
			return;
		Vector3 size = box.size;
		Vector3 center = box.center;
		size.x = width;
		center.x = width / 2;
		box.size = size;
		box.center = center;
	}
}

// Stand-in for UnityEngine.Bounds: an axis-aligned box (centre and size) that grows to take in points.
using System;

namespace UnityEngine
{
	public struct Bounds
	{
		public Vector3 center, size;

		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }

		public Vector3 extents { get { return size * 0.5f; } }
		public Vector3 min { get { return center - extents; } }
		public Vector3 max { get { return center + extents; } }

		public void Encapsulate(Vector3 p)
		{
			Vector3 a = min, b = max;
			a = new Vector3(Math.Min(a.x, p.x), Math.Min(a.y, p.y), Math.Min(a.z, p.z));
			b = new Vector3(Math.Max(b.x, p.x), Math.Max(b.y, p.y), Math.Max(b.z, p.z));
			center = (a + b) * 0.5f;
			size = b - a;
		}
	}
}

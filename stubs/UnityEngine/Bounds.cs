// Stand-in for the engine (UnityEngine): an axis-aligned box (centre and half-size).
using System;

namespace UnityEngine
{
	/// <summary>
	/// Unity's Bounds also has Contains, Encapsulate, Expand and other members; this stub keeps
	/// only the box, its corners and the ray test.
	/// </summary>
	public struct Bounds
	{
		public Vector3 center;
		public Vector3 extents;

		public Bounds(Vector3 center, Vector3 size)
		{
			this.center = center;
			this.extents = size * 0.5f;
		}

		public Vector3 size
		{
			get { return extents * 2f; }
			set { extents = value * 0.5f; }
		}

		public Vector3 min { get { return center - extents; } }
		public Vector3 max { get { return center + extents; } }

		// Slab test; distance is along the ray from its origin (0 when the origin is inside).
		public bool IntersectRay(Ray ray, out float distance)
		{
			float tMin = float.NegativeInfinity;
			float tMax = float.PositiveInfinity;
			Vector3 lo = min;
			Vector3 hi = max;
			for (int i = 0; i < 3; i++)
			{
				float o = i == 0 ? ray.origin.x : i == 1 ? ray.origin.y : ray.origin.z;
				float d = i == 0 ? ray.direction.x : i == 1 ? ray.direction.y : ray.direction.z;
				float l = i == 0 ? lo.x : i == 1 ? lo.y : lo.z;
				float h = i == 0 ? hi.x : i == 1 ? hi.y : hi.z;
				if (MathF.Abs(d) < 1e-12f)
				{
					if (o < l || o > h)
					{
						distance = 0f;
						return false;
					}
					continue;
				}
				float t1 = (l - o) / d;
				float t2 = (h - o) / d;
				tMin = MathF.Max(tMin, MathF.Min(t1, t2));
				tMax = MathF.Min(tMax, MathF.Max(t1, t2));
			}
			if (tMax < tMin || tMax < 0f)
			{
				distance = 0f;
				return false;
			}
			distance = MathF.Max(tMin, 0f);
			return true;
		}
	}
}

// Stand-in for the engine (UnityEngine): 3D colliders, used as the hit areas of UI items.
using System;

namespace UnityEngine
{
	public class Collider : Behaviour
	{
		/// <summary>The collider's world-space bounding box.</summary>
		public virtual Bounds bounds
		{
			get { return new Bounds(transform.position, new Vector3(0f, 0f, 0f)); }
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1f, 1f, 1f);

		/// <summary>
		/// This box is worked out from the transform on every read, even when the collider or its
		/// object is disabled, where Unity gives an empty box.
		/// </summary>
		public override Bounds bounds
		{
			get
			{
				float minX = float.MaxValue, minY = float.MaxValue, minZ = float.MaxValue;
				float maxX = float.MinValue, maxY = float.MinValue, maxZ = float.MinValue;
				for (int i = 0; i < 8; i++)
				{
					Vector3 corner = new Vector3(center.x + ((i & 1) == 0 ? -0.5f : 0.5f) * size.x,
						center.y + ((i & 2) == 0 ? -0.5f : 0.5f) * size.y,
						center.z + ((i & 4) == 0 ? -0.5f : 0.5f) * size.z);
					Vector3 w = transform.TransformPoint(corner);
					minX = Math.Min(minX, w.x);
					minY = Math.Min(minY, w.y);
					minZ = Math.Min(minZ, w.z);
					maxX = Math.Max(maxX, w.x);
					maxY = Math.Max(maxY, w.y);
					maxZ = Math.Max(maxZ, w.z);
				}
				return new Bounds(new Vector3((minX + maxX) / 2f, (minY + maxY) / 2f, (minZ + maxZ) / 2f),
					new Vector3(maxX - minX, maxY - minY, maxZ - minZ));
			}
		}
	}
}

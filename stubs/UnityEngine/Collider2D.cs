// Stand-in for the engine (UnityEngine): 2D bodies and the box, circle and polygon colliders.
using System;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
	}

	/// <summary>A collider's shape in world space: a polygon, or a circle when points is null.</summary>
	internal struct Shape2D
	{
		public Vector2[] points;
		public Vector2 centre;
		public float radius;
		public float minX, minY, maxX, maxY;
	}

	public abstract class Collider2D : Behaviour
	{
		public Vector2 offset;

		internal readonly int id;

		protected Collider2D()
		{
			id = Physics2D.Register(this);
		}

		public Rigidbody2D attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					Rigidbody2D rb = t.GetComponent<Rigidbody2D>();
					if (rb != null)
					{
						return rb;
					}
				}
				return null;
			}
		}

		internal abstract Shape2D WorldShape();

		// Disabled, deactivated or destroyed, the collider leaves its contacts at once.
		private void OnDisable()
		{
			Physics2D.EndContacts(this);
		}

		internal Shape2D Polygon(Vector2[] local)
		{
			Shape2D s = new Shape2D();
			s.points = new Vector2[local.Length];
			s.minX = s.minY = float.MaxValue;
			s.maxX = s.maxY = float.MinValue;
			for (int i = 0; i < local.Length; i++)
			{
				Vector3 w = transform.TransformPoint(new Vector3(local[i].x + offset.x, local[i].y + offset.y, 0f));
				s.points[i] = new Vector2(w.x, w.y);
				s.minX = Math.Min(s.minX, w.x);
				s.minY = Math.Min(s.minY, w.y);
				s.maxX = Math.Max(s.maxX, w.x);
				s.maxY = Math.Max(s.maxY, w.y);
			}
			return s;
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1f, 1f);

		internal override Shape2D WorldShape()
		{
			float x = size.x / 2f;
			float y = size.y / 2f;
			return Polygon(new Vector2[] { new Vector2(-x, -y), new Vector2(x, -y), new Vector2(x, y), new Vector2(-x, y) });
		}
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;

		internal override Shape2D WorldShape()
		{
			Vector3 c = transform.TransformPoint(new Vector3(offset.x, offset.y, 0f));
			Vector3 scale = transform.lossyScale;
			Shape2D s = new Shape2D();
			s.centre = new Vector2(c.x, c.y);
			s.radius = radius * Math.Max(Math.Abs(scale.x), Math.Abs(scale.y));
			s.minX = c.x - s.radius;
			s.minY = c.y - s.radius;
			s.maxX = c.x + s.radius;
			s.maxY = c.y + s.radius;
			return s;
		}
	}

	public class PolygonCollider2D : Collider2D
	{
		// Added without a shape, the engine gives a polygon collider a pentagon of radius 0.5.
		public Vector2[] points = new Vector2[]
		{
			new Vector2(0f, 0.5f), new Vector2(-0.4755f, 0.1545f), new Vector2(-0.2939f, -0.4045f),
			new Vector2(0.2939f, -0.4045f), new Vector2(0.4755f, 0.1545f)
		};

		internal override Shape2D WorldShape()
		{
			return Polygon(points);
		}
	}
}

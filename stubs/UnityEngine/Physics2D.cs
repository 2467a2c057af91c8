// Stand-in for the engine (UnityEngine): the 2D physics step (trigger enter/stay/exit) and ray queries.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct RaycastHit2D
	{
		private Collider2D m_collider;
		private Vector2 m_point;
		private float m_distance;

		internal RaycastHit2D(Collider2D collider, Vector2 point, float distance)
		{
			m_collider = collider;
			m_point = point;
			m_distance = distance;
		}

		public Collider2D collider { get { return m_collider; } }
		public Vector2 point { get { return m_point; } }
		public float distance { get { return m_distance; } }

		/// <summary>The hit body's transform, or the collider's when it has no body.</summary>
		public Transform transform
		{
			get
			{
				if (m_collider == null)
				{
					return null;
				}
				Rigidbody2D rb = m_collider.attachedRigidbody;
				return rb != null ? rb.transform : m_collider.transform;
			}
		}

		public static implicit operator bool(RaycastHit2D hit)
		{
			return hit.m_collider != null;
		}
	}

	/// <summary>
	/// Every step, each pair of enabled colliders on active objects where at least one side has a body
	/// (on its object or a parent), the two bodies differ, the layers collide and the shapes overlap is
	/// a trigger contact: OnTriggerEnter2D the first step, OnTriggerStay2D the next ones, OnTriggerExit2D
	/// once it ends (moved apart, or at once when a side is disabled, deactivated or destroyed). Every collider acts as a trigger.
	/// </summary>
	public static class Physics2D
	{
		public const int DefaultRaycastLayers = ~(1 << 2);

		private static readonly List<Collider2D> s_colliders = new List<Collider2D>();
		private static Dictionary<(int, int), (Collider2D, Collider2D)> s_contacts = new Dictionary<(int, int), (Collider2D, Collider2D)>();
		private static int s_nextId;

		static Physics2D()
		{
			EngineLoop.PhysicsStep += Step;
			EngineLoop.WorldReset += () =>
			{
				s_colliders.Clear();
				s_contacts.Clear();
			};
		}

		internal static int Register(Collider2D c)
		{
			s_colliders.Add(c);
			return ++s_nextId;
		}

		private static List<Collider2D> LiveColliders()
		{
			s_colliders.RemoveAll(c => c == null);
			List<Collider2D> live = new List<Collider2D>();
			foreach (Collider2D c in s_colliders)
			{
				if (c.enabled && c.gameObject.activeInHierarchy)
				{
					live.Add(c);
				}
			}
			return live;
		}

		private static void Step()
		{
			List<Collider2D> live = LiveColliders();
			int n = live.Count;
			Shape2D[] shapes = new Shape2D[n];
			Rigidbody2D[] bodies = new Rigidbody2D[n];
			for (int i = 0; i < n; i++)
			{
				shapes[i] = live[i].WorldShape();
				bodies[i] = live[i].attachedRigidbody;
			}

			Dictionary<(int, int), (Collider2D, Collider2D)> now = new Dictionary<(int, int), (Collider2D, Collider2D)>();
			List<(string, (int, int))> messages = new List<(string, (int, int))>();
			for (int i = 0; i < n; i++)
			{
				for (int j = i + 1; j < n; j++)
				{
					if ((bodies[i] == null && bodies[j] == null) || ReferenceEquals(bodies[i], bodies[j]))
					{
						continue;
					}
					Collider2D a = live[i];
					Collider2D b = live[j];
					if (!ProjectSettings.LayersCollide2D(a.gameObject.layer, b.gameObject.layer) || !Overlap(shapes[i], shapes[j]))
					{
						continue;
					}
					(int, int) key = a.id < b.id ? (a.id, b.id) : (b.id, a.id);
					now[key] = (a, b);
					messages.Add((s_contacts.ContainsKey(key) ? "OnTriggerStay2D" : "OnTriggerEnter2D", key));
				}
			}
			Dictionary<(int, int), (Collider2D, Collider2D)> ended = s_contacts;
			s_contacts = now;
			foreach (KeyValuePair<(int, int), (Collider2D, Collider2D)> old in ended)
			{
				if (!now.ContainsKey(old.Key))
				{
					SendPair("OnTriggerExit2D", old.Value.Item1, old.Value.Item2);
				}
			}
			// A callback may end a later contact (its collider disabled or deactivated); that one then
			// gets its exit instead.
			foreach ((string name, (int, int) key) in messages)
			{
				(Collider2D, Collider2D) pair;
				if (s_contacts.TryGetValue(key, out pair))
				{
					SendPair(name, pair.Item1, pair.Item2);
				}
			}
		}

		// Called as a collider is disabled, deactivated or destroyed, while both sides still exist.
		internal static void EndContacts(Collider2D c)
		{
			List<(Collider2D, Collider2D)> ended = new List<(Collider2D, Collider2D)>();
			foreach (KeyValuePair<(int, int), (Collider2D, Collider2D)> contact in s_contacts)
			{
				if (contact.Key.Item1 == c.id || contact.Key.Item2 == c.id)
				{
					ended.Add(contact.Value);
				}
			}
			foreach ((Collider2D a, Collider2D b) in ended)
			{
				s_contacts.Remove(a.id < b.id ? (a.id, b.id) : (b.id, a.id));
			}
			foreach ((Collider2D a, Collider2D b) in ended)
			{
				SendPair("OnTriggerExit2D", a, b);
			}
		}

		private static void SendPair(string message, Collider2D a, Collider2D b)
		{
			if (a == null || b == null)
			{
				return;
			}
			Send(a, message, b);
			Send(b, message, a);
		}

		// To the collider's object, and its body's object when that is another; never to an inactive one.
		private static void Send(Collider2D target, string message, Collider2D other)
		{
			if (!target.gameObject.activeInHierarchy)
			{
				return;
			}
			target.gameObject.SendMessage(message, other, SendMessageOptions.DontRequireReceiver);
			Rigidbody2D rb = target.attachedRigidbody;
			if (rb != null && !ReferenceEquals(rb.gameObject, target.gameObject))
			{
				rb.gameObject.SendMessage(message, other, SendMessageOptions.DontRequireReceiver);
			}
		}

		/// <summary>
		/// The nearest collider, along the ray and within distance, whose shape holds the point where
		/// the ray crosses the collider's z plane.
		/// </summary>
		public static RaycastHit2D GetRayIntersection(Ray ray, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			RaycastHit2D best = new RaycastHit2D();
			float bestT = float.PositiveInfinity;
			Vector3 o = ray.origin;
			Vector3 d = ray.direction;
			if (d.z == 0f)
			{
				return best;
			}
			foreach (Collider2D c in LiveColliders())
			{
				if ((layerMask & (1 << c.gameObject.layer)) == 0)
				{
					continue;
				}
				float t = (c.transform.position.z - o.z) / d.z;
				if (t < 0f || t > distance || t >= bestT)
				{
					continue;
				}
				Vector2 p = new Vector2(o.x + d.x * t, o.y + d.y * t);
				if (Contains(c.WorldShape(), p))
				{
					bestT = t;
					best = new RaycastHit2D(c, p, t);
				}
			}
			return best;
		}

		private static bool Overlap(Shape2D a, Shape2D b)
		{
			if (a.maxX < b.minX || b.maxX < a.minX || a.maxY < b.minY || b.maxY < a.minY)
			{
				return false;
			}
			if (a.points == null && b.points == null)
			{
				float dx = a.centre.x - b.centre.x;
				float dy = a.centre.y - b.centre.y;
				return dx * dx + dy * dy <= (a.radius + b.radius) * (a.radius + b.radius);
			}
			if (a.points == null || b.points == null)
			{
				Shape2D circle = a.points == null ? a : b;
				Shape2D poly = a.points == null ? b : a;
				if (Contains(poly, circle.centre))
				{
					return true;
				}
				for (int i = 0; i < poly.points.Length; i++)
				{
					Vector2 p = poly.points[i];
					Vector2 q = poly.points[(i + 1) % poly.points.Length];
					if (SegmentDistanceSq(circle.centre, p, q) <= circle.radius * circle.radius)
					{
						return true;
					}
				}
				return false;
			}
			// Polygons (convex or not) overlap when an edge of one crosses an edge of the other, or
			// one lies wholly inside the other.
			for (int i = 0; i < a.points.Length; i++)
			{
				Vector2 p1 = a.points[i];
				Vector2 p2 = a.points[(i + 1) % a.points.Length];
				for (int j = 0; j < b.points.Length; j++)
				{
					if (SegmentsCross(p1, p2, b.points[j], b.points[(j + 1) % b.points.Length]))
					{
						return true;
					}
				}
			}
			return (a.points.Length > 0 && Contains(b, a.points[0])) || (b.points.Length > 0 && Contains(a, b.points[0]));
		}

		private static bool Contains(Shape2D s, Vector2 p)
		{
			if (s.points == null)
			{
				float dx = p.x - s.centre.x;
				float dy = p.y - s.centre.y;
				return dx * dx + dy * dy <= s.radius * s.radius;
			}
			if (p.x < s.minX || p.x > s.maxX || p.y < s.minY || p.y > s.maxY)
			{
				return false;
			}
			bool inside = false;
			for (int i = 0, j = s.points.Length - 1; i < s.points.Length; j = i++)
			{
				Vector2 a = s.points[i];
				Vector2 b = s.points[j];
				if ((a.y > p.y) != (b.y > p.y) && p.x < (b.x - a.x) * (p.y - a.y) / (b.y - a.y) + a.x)
				{
					inside = !inside;
				}
			}
			return inside || OnBoundary(s, p);
		}

		private static bool OnBoundary(Shape2D s, Vector2 p)
		{
			for (int i = 0; i < s.points.Length; i++)
			{
				if (SegmentDistanceSq(p, s.points[i], s.points[(i + 1) % s.points.Length]) <= 1e-10f)
				{
					return true;
				}
			}
			return false;
		}

		private static float Cross(Vector2 o, Vector2 a, Vector2 b)
		{
			return (a.x - o.x) * (b.y - o.y) - (a.y - o.y) * (b.x - o.x);
		}

		private static bool SegmentsCross(Vector2 p1, Vector2 p2, Vector2 q1, Vector2 q2)
		{
			float d1 = Cross(q1, q2, p1);
			float d2 = Cross(q1, q2, p2);
			float d3 = Cross(p1, p2, q1);
			float d4 = Cross(p1, p2, q2);
			if (((d1 > 0f && d2 < 0f) || (d1 < 0f && d2 > 0f)) && ((d3 > 0f && d4 < 0f) || (d3 < 0f && d4 > 0f)))
			{
				return true;
			}
			return (d1 == 0f && OnSegment(q1, q2, p1)) || (d2 == 0f && OnSegment(q1, q2, p2))
				|| (d3 == 0f && OnSegment(p1, p2, q1)) || (d4 == 0f && OnSegment(p1, p2, q2));
		}

		private static bool OnSegment(Vector2 a, Vector2 b, Vector2 p)
		{
			return Math.Min(a.x, b.x) <= p.x && p.x <= Math.Max(a.x, b.x) && Math.Min(a.y, b.y) <= p.y && p.y <= Math.Max(a.y, b.y);
		}

		private static float SegmentDistanceSq(Vector2 p, Vector2 a, Vector2 b)
		{
			float abx = b.x - a.x;
			float aby = b.y - a.y;
			float len = abx * abx + aby * aby;
			float t = len > 0f ? Math.Clamp(((p.x - a.x) * abx + (p.y - a.y) * aby) / len, 0f, 1f) : 0f;
			float dx = a.x + abx * t - p.x;
			float dy = a.y + aby * t - p.y;
			return dx * dx + dy * dy;
		}
	}
}

// Stand-in for the engine (UnityEngine): the transform hierarchy with local and world position, rotation and scale.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Transform m_parent;
		internal readonly List<Transform> m_children = new List<Transform>();
		internal Vector3 m_localPosition = new Vector3(0f, 0f, 0f);
		internal Quaternion m_localRotation = Quaternion.identity;
		internal Vector3 m_localScale = new Vector3(1f, 1f, 1f);

		public Vector3 localPosition
		{
			get { return m_localPosition; }
			set { m_localPosition = value; }
		}

		public Quaternion localRotation
		{
			get { return m_localRotation; }
			set { m_localRotation = value; }
		}

		public Vector3 localScale
		{
			get { return m_localScale; }
			set { m_localScale = value; }
		}

		public Vector3 localEulerAngles
		{
			get { return m_localRotation.eulerAngles; }
			set { m_localRotation = Quaternion.Euler(value); }
		}

		public Vector3 position
		{
			get { return m_parent is null ? m_localPosition : m_parent.TransformPoint(m_localPosition); }
			set { m_localPosition = m_parent is null ? value : m_parent.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return m_parent is null ? m_localRotation : m_parent.rotation * m_localRotation; }
			set { m_localRotation = m_parent is null ? value : Quaternion.Inverse(m_parent.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 lossyScale
		{
			// This stub multiplies the scales component by component and ignores rotation, unlike
			// Unity, which derives lossyScale from the world matrix, so the two differ under a
			// rotated parent with non-uniform scale.
			get { return m_parent is null ? m_localScale : Vector3.Scale(m_parent.lossyScale, m_localScale); }
		}

		public Vector3 TransformPoint(Vector3 point)
		{
			Vector3 p = m_localPosition + m_localRotation * Vector3.Scale(m_localScale, point);
			return m_parent is null ? p : m_parent.TransformPoint(p);
		}

		public Vector3 InverseTransformPoint(Vector3 point)
		{
			if (!(m_parent is null))
			{
				point = m_parent.InverseTransformPoint(point);
			}
			Vector3 p = Quaternion.Inverse(m_localRotation) * (point - m_localPosition);
			return new Vector3(Divide(p.x, m_localScale.x), Divide(p.y, m_localScale.y), Divide(p.z, m_localScale.z));
		}

		private static float Divide(float a, float b)
		{
			return b == 0f ? 0f : a / b;
		}

		// Rotates about an axis in local space.
		public void Rotate(Vector3 axis, float angle)
		{
			m_localRotation = m_localRotation * Quaternion.AngleAxis(angle, axis);
		}

		public Transform parent
		{
			get { return m_parent; }
			set { SetParent(value, true); }
		}

		public void SetParent(Transform parent)
		{
			SetParent(parent, true);
		}

		public void SetParent(Transform parent, bool worldPositionStays)
		{
			if (ReferenceEquals(parent, m_parent))
			{
				return;
			}
			Vector3 worldPosition = position;
			Quaternion worldRotation = rotation;
			Vector3 worldScale = lossyScale;
			bool was = m_gameObject.activeInHierarchy;
			AttachTo(parent);
			if (worldPositionStays)
			{
				position = worldPosition;
				rotation = worldRotation;
				Vector3 ps = parent is null ? new Vector3(1f, 1f, 1f) : parent.lossyScale;
				m_localScale = new Vector3(ps.x == 0f ? m_localScale.x : worldScale.x / ps.x,
					ps.y == 0f ? m_localScale.y : worldScale.y / ps.y,
					ps.z == 0f ? m_localScale.z : worldScale.z / ps.z);
			}
			EngineLoop.ActiveChanged(m_gameObject, was);
		}

		// Moves this transform under parent (null: a root) keeping local values; no messages.
		internal void AttachTo(Transform parent)
		{
			if (!(m_parent is null))
			{
				m_parent.m_children.Remove(this);
			}
			m_parent = parent;
			if (!(parent is null))
			{
				parent.m_children.Add(this);
				EngineLoop.SetKept(this, parent.m_gameObject.m_kept);
			}
		}

		public Transform root
		{
			get { return m_parent is null ? this : m_parent.root; }
		}

		public int childCount { get { return m_children.Count; } }

		public Transform GetChild(int index)
		{
			return m_children[index];
		}

		// A child's name, or a path "A/B" of names below this transform; inactive children too.
		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				t = t.FindDirect(part);
				if (t is null)
				{
					return null;
				}
			}
			return t;
		}

		public Transform FindChild(string name)
		{
			return Find(name);
		}

		internal Transform FindDirect(string name)
		{
			foreach (Transform child in m_children)
			{
				if (child.name == name)
				{
					return child;
				}
			}
			return null;
		}

		public IEnumerator GetEnumerator()
		{
			return m_children.ToArray().GetEnumerator();
		}
	}
}

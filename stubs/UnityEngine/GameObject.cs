// Stand-in for the engine (UnityEngine): the game object, its components, activation and lookups.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_components = new List<Component>();
		internal readonly bool m_template;   // part of a prefab loaded from Resources: never active, never found
		internal bool m_kept;                // in the DontDestroyOnLoad world
		internal string m_tag = "Untagged";
		private bool m_activeSelf = true;
		private readonly Transform m_transform;

		public GameObject() : this("New Game Object", false)
		{
		}

		public GameObject(string name) : this(name, false)
		{
		}

		internal GameObject(string name, bool template)
		{
			this.name = name;
			m_template = template;
			if (!template)
			{
				EngineLoop.s_objects.Add(this);
			}
			m_transform = new Transform();
			EngineLoop.Attach(this, m_transform);
		}

		public Transform transform { get { return m_transform; } }

		/// <summary>
		/// The layer takes any int here with no check, while Unity accepts only 0 to 31 and reports
		/// an error for other values.
		/// </summary>
		public int layer { get; set; }

		public string tag
		{
			get { return m_tag; }
			set
			{
				if (!ProjectSettings.HasTag(value))
				{
					Debug.LogError("Tag: " + value + " is not defined.");
				}
				// An undefined tag is logged and still stored here, while Unity throws a
				// UnityException and leaves the tag as it was.
				m_tag = value;
			}
		}

		public bool activeSelf { get { return m_activeSelf; } }

		public bool activeInHierarchy { get { return !m_template && ActiveChain; } }

		// Active through its parents, ignoring whether it is a prefab template.
		internal bool ActiveChain
		{
			get
			{
				Transform p = m_transform.m_parent;
				return m_activeSelf && (p is null || p.m_gameObject.ActiveChain);
			}
		}

		public void SetActive(bool value)
		{
			if (m_activeSelf == value)
			{
				return;
			}
			bool was = activeInHierarchy;
			m_activeSelf = value;
			EngineLoop.ActiveChanged(this, was);
		}

		internal void SetActiveRaw(bool value)
		{
			m_activeSelf = value;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			return EngineLoop.AddComponent(this, type);
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in m_components)
			{
				if (type.IsInstanceOfType(c))
				{
					return c;
				}
			}
			return null;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in m_components)
			{
				if (c is T found)
				{
					return found;
				}
			}
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component c in m_components)
			{
				if (c is T t)
				{
					found.Add(t);
				}
			}
			return found.ToArray();
		}

		public T GetComponentInChildren<T>(bool includeInactive = false)
		{
			T[] found = GetComponentsInChildren<T>(includeInactive);
			return found.Length > 0 ? found[0] : default(T);
		}

		// This object first, then its children depth first; inactive objects only when asked.
		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			List<T> found = new List<T>();
			Collect(this, includeInactive, found);
			return found.ToArray();
		}

		private static void Collect<T>(GameObject go, bool includeInactive, List<T> found)
		{
			if (!includeInactive && !go.ActiveChain)
			{
				return;
			}
			foreach (Component c in go.m_components)
			{
				if (c is T t)
				{
					found.Add(t);
				}
			}
			foreach (Transform child in go.m_transform.m_children)
			{
				Collect(child.m_gameObject, includeInactive, found);
			}
		}

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (Component c in m_components.ToArray())
			{
				if (!c.m_destroyed && Messages.SendByName(c, methodName, value))
				{
					received = true;
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
			{
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			SendMessage(methodName, null, options);
		}

		// A name, or a path "A/B" (a leading "/" means a root object); active objects only.
		public static GameObject Find(string name)
		{
			bool rootOnly = name.StartsWith("/");
			string[] parts = name.TrimStart('/').Split('/');
			foreach (GameObject go in EngineLoop.s_objects)
			{
				if (go.m_destroyed || go.name != parts[0] || !go.activeInHierarchy || (rootOnly && !(go.m_transform.m_parent is null)))
				{
					continue;
				}
				Transform t = go.m_transform;
				for (int i = 1; i < parts.Length && t != null; i++)
				{
					t = t.FindDirect(parts[i]);
				}
				if (t != null && t.m_gameObject.activeInHierarchy)
				{
					return t.m_gameObject;
				}
			}
			return null;
		}

		public static GameObject FindWithTag(string tag)
		{
			// A tag that is not defined just matches nothing and gives null here, while Unity
			// throws a UnityException for it.
			foreach (GameObject go in EngineLoop.s_objects)
			{
				if (!go.m_destroyed && go.m_tag == tag && go.activeInHierarchy)
				{
					return go;
				}
			}
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindWithTag(tag);
		}
	}
}

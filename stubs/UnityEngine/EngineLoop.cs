// Stand-in for the engine (UnityEngine): the player loop - frames, the object registry, lifecycle
// messages, destroys and scene loads.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class EngineLoop
	{
		public const float FrameTime = 1f / 60f;
		public static event Action InputUpdate;
		public static event Action UIUpdate;
		public static event Action PhysicsStep;
		public static event Action TweenUpdate;
		public static event Action WorldReset;
		public static string DataPath = AppContext.BaseDirectory;
		public static bool QuitRequested;

		internal static readonly List<GameObject> s_objects = new List<GameObject>();     // scene objects, creation order
		internal static readonly List<Component> s_components = new List<Component>();    // their components
		private static readonly List<Component> s_pendingStarts = new List<Component>();
		private static readonly List<KeyValuePair<Object, double>> s_destroys = new List<KeyValuePair<Object, double>>();
		private static string s_pendingLevel;
		private static bool s_inFrame;
		private static bool s_loading;

		// One frame (Time.frameCount counts it from its start): input, UI, pending Starts, the fixed steps
		// due in scaled time (FixedUpdate, physics, WaitForFixedUpdate), Update, coroutines, tweens,
		// LateUpdate, WaitForEndOfFrame, destroys, then a scene load asked for during the frame.
		public static void Step()
		{
			s_inFrame = true;
			Time.BeginFrame();
			Raise(InputUpdate);
			Raise(UIUpdate);
			RunStarts();
			float delta = Time.deltaTime;
			while (Time.NextFixedStep())
			{
				Time.SetDeltaTime(Time.fixedDeltaTime);
				Dispatch(Msg.FixedUpdate);
				Raise(PhysicsStep);
				Coroutine.Resume(Coroutine.Wait.FixedUpdate);
			}
			Time.SetDeltaTime(delta);
			Dispatch(Msg.Update);
			Coroutine.Resume(Coroutine.Wait.Frame);
			Raise(TweenUpdate);
			Dispatch(Msg.LateUpdate);
			Coroutine.Resume(Coroutine.Wait.EndOfFrame);
			RunDestroys();
			s_inFrame = false;
			FlushLevel();
			Compact();
		}

		public static void RunSeconds(float seconds)
		{
			double end = Time.s_unscaledTime + seconds - 1e-6;
			while (Time.s_unscaledTime < end && !QuitRequested)
			{
				Step();
			}
		}

		// Builds the first scene: Awake and OnEnable run, OnLevelWasLoaded does not.
		public static void LoadFirstScene(string name)
		{
			s_loading = true;
			try
			{
				LoadScene(name, false);
			}
			finally
			{
				s_loading = false;
			}
			FlushLevel();
		}

		public static void ResetWorld()
		{
			foreach (GameObject go in s_objects)
			{
				go.m_destroyed = true;
			}
			foreach (Component c in s_components)
			{
				c.m_destroyed = true;
			}
			s_objects.Clear();
			s_components.Clear();
			s_pendingStarts.Clear();
			s_destroys.Clear();
			s_pendingLevel = null;
			s_inFrame = false;
			s_loading = false;
			Coroutine.Clear();
			Resources.Clear();
			PlayerPrefs.Drop();
			ProjectSettings.Clear();
			Application.Reset();
			Time.Reset();
			Random.seed = 0;
			QuitRequested = false;
			Raise(WorldReset);
		}

		private static void Raise(Action hook)
		{
			if (hook == null)
			{
				return;
			}
			foreach (Action each in hook.GetInvocationList())
			{
				try
				{
					each();
				}
				catch (Exception e)
				{
					Messages.Report(e);
				}
			}
		}

		private static void Dispatch(Msg msg)
		{
			foreach (Component c in s_components.ToArray())
			{
				if (c.m_live && c.m_started && !c.m_destroyed)
				{
					Messages.Send(c, msg);
				}
			}
		}

		private static void RunStarts()
		{
			Component[] pending = s_pendingStarts.ToArray();
			s_pendingStarts.Clear();
			foreach (Component c in pending)
			{
				c.m_startQueued = false;
				if (c.m_live && !c.m_started && !c.m_destroyed)
				{
					c.m_started = true;
					Messages.Send(c, Msg.Start);
				}
			}
		}

		private static void Compact()
		{
			s_objects.RemoveAll(go => go.m_destroyed);
			s_components.RemoveAll(c => c.m_destroyed);
		}

		// ---- lifecycle ----

		internal static void Attach(GameObject go, Component c)
		{
			c.m_gameObject = go;
			go.m_components.Add(c);
			if (!go.m_template)
			{
				s_components.Add(c);
			}
		}

		// A new component of that type, with the components it requires added first; no messages.
		internal static Component AttachNew(GameObject go, Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (!r.m_Type0.IsAbstract && go.GetComponent(r.m_Type0) == null)
				{
					AttachNew(go, r.m_Type0);
				}
			}
			Component c = (Component)Activator.CreateInstance(type, true);
			Attach(go, c);
			return c;
		}

		internal static Component AddComponent(GameObject go, Type type)
		{
			int first = go.m_components.Count;
			AttachNew(go, type);
			Component[] added = go.m_components.GetRange(first, go.m_components.Count - first).ToArray();
			foreach (Component c in added)
			{
				if (go.activeInHierarchy)
				{
					Wake(c);
				}
			}
			return added[added.Length - 1];
		}

		// Awake once, then OnEnable if enabled; the component waits for its Start.
		private static void Wake(Component c)
		{
			if (c.m_destroyed)
			{
				return;
			}
			if (!c.m_awoken)
			{
				c.m_awoken = true;
				Messages.Send(c, Msg.Awake);
			}
			if (!c.m_live && c.IsEnabled && !c.m_destroyed && c.m_gameObject.activeInHierarchy)
			{
				c.m_live = true;
				if (!c.m_started && !c.m_startQueued)
				{
					c.m_startQueued = true;
					s_pendingStarts.Add(c);
				}
				Messages.Send(c, Msg.OnEnable);
			}
		}

		private static void Sleep(Component c)
		{
			if (c.m_live)
			{
				c.m_live = false;
				Messages.Send(c, Msg.OnDisable);
			}
		}

		// Wakes every component of an object that is now active in the hierarchy, and of its active children.
		internal static void Activate(GameObject go)
		{
			foreach (Component c in go.m_components.ToArray())
			{
				if (!go.activeInHierarchy)
				{
					return;
				}
				Wake(c);
			}
			foreach (Transform child in go.transform.m_children.ToArray())
			{
				if (child.m_gameObject.activeInHierarchy)
				{
					Activate(child.m_gameObject);
				}
			}
		}

		// OnDisable for every enabled component below, and their coroutines stop.
		private static void Deactivate(GameObject go)
		{
			foreach (Component c in go.m_components.ToArray())
			{
				Sleep(c);
				if (c is MonoBehaviour mb)
				{
					Coroutine.StopAll(mb);
				}
			}
			foreach (Transform child in go.transform.m_children.ToArray())
			{
				Deactivate(child.m_gameObject);
			}
		}

		internal static void ActiveChanged(GameObject go, bool was)
		{
			bool now = go.activeInHierarchy;
			if (now && !was)
			{
				Activate(go);
			}
			else if (was && !now)
			{
				Deactivate(go);
			}
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (!b.m_awoken || b.m_destroyed || !b.gameObject.activeInHierarchy)
			{
				return;
			}
			if (b.enabled)
			{
				Wake(b);
			}
			else
			{
				Sleep(b);
			}
		}

		internal static void SetKept(Transform t, bool kept)
		{
			t.m_gameObject.m_kept = kept;
			foreach (Transform child in t.m_children)
			{
				SetKept(child, kept);
			}
		}

		// ---- destroy ----

		internal static void Destroy(Object obj, float delay)
		{
			if (!(obj is null))
			{
				s_destroys.Add(new KeyValuePair<Object, double>(obj, Time.s_time + delay));
			}
		}

		private static void RunDestroys()
		{
			for (int i = 0; i < s_destroys.Count; i++)
			{
				if (s_destroys[i].Value <= Time.s_time + 1e-6)
				{
					Object obj = s_destroys[i].Key;
					s_destroys.RemoveAt(i);
					i = -1;
					DestroyNow(obj);
				}
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj is null || obj.m_destroyed)
			{
				return;
			}
			if (obj is GameObject go)
			{
				DestroyTree(go);
			}
			else if (obj is Component c)
			{
				if (c is Transform)
				{
					Debug.LogError("Destroying the transform component is not allowed.");
					return;
				}
				Sleep(c);
				if (c is MonoBehaviour mb)
				{
					Coroutine.StopAll(mb);
				}
				if (c.m_awoken)
				{
					Messages.Send(c, Msg.OnDestroy);
				}
				c.m_destroyed = true;
				c.m_gameObject.m_components.Remove(c);
			}
			else
			{
				obj.m_destroyed = true;
			}
		}

		// OnDisable, then OnDestroy, for the object and everything below it; then they are gone.
		private static void DestroyTree(GameObject root)
		{
			List<GameObject> all = new List<GameObject>();
			Collect(root.transform, all);
			Deactivate(root);
			foreach (GameObject go in all)
			{
				foreach (Component c in go.m_components.ToArray())
				{
					if (c.m_awoken && !c.m_destroyed)
					{
						Messages.Send(c, Msg.OnDestroy);
					}
				}
			}
			foreach (GameObject go in all)
			{
				go.m_destroyed = true;
				foreach (Component c in go.m_components)
				{
					c.m_destroyed = true;
				}
			}
			root.transform.AttachTo(null);
		}

		private static void Collect(Transform t, List<GameObject> all)
		{
			all.Add(t.m_gameObject);
			foreach (Transform child in t.m_children)
			{
				Collect(child, all);
			}
		}

		// ---- scenes ----

		// Asked during a frame (or a load), the load happens at the end of it; else at once.
		internal static void RequestLevel(string name)
		{
			s_pendingLevel = name;
			if (!s_inFrame)
			{
				FlushLevel();
			}
		}

		private static void FlushLevel()
		{
			while (s_pendingLevel != null && !s_loading)
			{
				string level = s_pendingLevel;
				s_pendingLevel = null;
				s_loading = true;
				try
				{
					LoadScene(level, true);
				}
				finally
				{
					s_loading = false;
				}
			}
		}

		// Destroys every root object not kept, builds Scenes/<name>.json, wakes it, then tells every
		// live behaviour the level's index through OnLevelWasLoaded.
		private static void LoadScene(string name, bool notify)
		{
			string file = Path.Combine(DataPath, "Scenes", name + ".json");
			if (!File.Exists(file))
			{
				Debug.LogError("Level '" + name + "' (" + file + ") couldn't be loaded.");
				return;
			}
			foreach (GameObject go in s_objects.ToArray())
			{
				if (!go.m_destroyed && go.transform.m_parent is null && !go.m_kept)
				{
					DestroyTree(go);
				}
			}
			Compact();
			Application.SetLevel(name);
			try
			{
				DataLoader.LoadScene(file);
			}
			catch (System.Text.Json.JsonException e)
			{
				Debug.LogError(file + ": " + e.Message);
			}
			if (notify)
			{
				foreach (Component c in s_components.ToArray())
				{
					if (!c.m_destroyed && c.m_gameObject.activeInHierarchy)
					{
						Messages.Send(c, Msg.OnLevelWasLoaded, Application.loadedLevel);
					}
				}
			}
		}

		internal static void SendToAll(Msg msg)
		{
			foreach (Component c in s_components.ToArray())
			{
				if (!c.m_destroyed && c.m_gameObject.activeInHierarchy)
				{
					Messages.Send(c, msg);
				}
			}
		}
	}
}
